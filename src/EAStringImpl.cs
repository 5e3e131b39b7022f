/*
 * Holds one EAString record: a resource ID with culture, language and string text, optionally tied
 * to a package and a prerequisite. Create reads it from a data reader row and lets the Context
 * substitute an instance it already holds, while the internal constructor builds an unsaved
 * record. Setters call SetDirty. The two optional Guids pair with IsNull flags that the Guid
 * setters clear and the flag setters can only raise.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one EAString row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class EAStringImpl : DBEntity, IEAString
  {
    private System.Guid _id;
    private System.Guid _eaPackageID;
    private bool _eaPackageIDIsNull;
    private System.Guid _eaPrerequisiteID;
    private bool _eaPrerequisiteIDIsNull;
    private string _resourceID;
    private string _culture;
    private string _language;
    private string _string;
    private byte[] _timestamp = null;
    /// <summary>
    /// Built from ID on first PrimaryKey read and then reused, so later ID changes do not reach it.
    /// </summary>
    private object _eaStringPrimaryKey = null;

    public static EAStringImpl Create(Context context, IDataReader reader)
    {
      EAStringImpl newObj = new EAStringImpl(context, reader);
      if (context == null)
        return newObj;
      // A null from ReplaceIfNeeded keeps the newly read object; otherwise the context's instance
      // replaces it.
      EAStringImpl obj = (EAStringImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private EAStringImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      // Only columns 1 and 2 may be DBNull, which sets the flag and leaves the Guid at Guid.Empty.
      // Columns 3 to 7 are cast directly, so a DBNull in any of them throws InvalidCastException.
      if (reader.IsDBNull(1))
        _eaPackageIDIsNull = true;
      else
        _eaPackageID = (System.Guid)reader[1];
      if (reader.IsDBNull(2))
        _eaPrerequisiteIDIsNull = true;
      else
        _eaPrerequisiteID = (System.Guid)reader[2];
      _resourceID = (string)reader[3];
      _culture = (string)reader[4];
      _language = (string)reader[5];
      _string = (string)reader[6];
      _timestamp = (byte[])reader[7];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal EAStringImpl(System.Guid ID, string ResourceID, string Culture, string Language, string String)
    {
      _id = ID;
      _resourceID = ResourceID;
      _culture = Culture;
      _language = Language;
      _string = String;
      // Both optional IDs start flagged null with Guid.Empty values, and Context stays unassigned.
      _eaPackageIDIsNull = true;
      _eaPrerequisiteIDIsNull = true;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public System.Guid EAPackageID
    {
      get { return _eaPackageID; }
      // Any assignment, Guid.Empty included, clears the null flag.
      set { _eaPackageID = value; _eaPackageIDIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool EAPackageIDIsNull
    {
      get { return _eaPackageIDIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        // The stored Guid is kept, so EAPackageID still returns the old value after this; read the
        // flag first.
        _eaPackageIDIsNull = true;
        SetDirty();
      }
    }

    public System.Guid EAPrerequisiteID
    {
      get { return _eaPrerequisiteID; }
      set { _eaPrerequisiteID = value; _eaPrerequisiteIDIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool EAPrerequisiteIDIsNull
    {
      get { return _eaPrerequisiteIDIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _eaPrerequisiteIDIsNull = true;
        SetDirty();
      }
    }

    public string ResourceID
    {
      get { return _resourceID; }
      set { _resourceID = value; SetDirty(); }
    }

    public string Culture
    {
      get { return _culture; }
      set { _culture = value; SetDirty(); }
    }

    public string Language
    {
      get { return _language; }
      set { _language = value; SetDirty(); }
    }

    public string String
    {
      get { return _string; }
      set { _string = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // Empty whatever memoryOnly is; GetParents likewise reports no parents.
      return new ICollection[0];
    }

    protected override DBEntity[] GetParents(bool memoryOnly)
    {
      return new DBEntity[0];
    }

    public override object PrimaryKey
    {
      get
      {
        if (_eaStringPrimaryKey == null)
          _eaStringPrimaryKey = new EAStringPrimaryKeyImpl(this);
        return _eaStringPrimaryKey;
      }
    }
  }
}
