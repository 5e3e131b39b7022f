/*
 * Holds one EAPrerequisite record in memory. Create builds it from a data reader row and lets the
 * Context swap in an instance it already holds, while the internal constructor makes an unsaved
 * record. Every setter calls SetDirty. The three optional Guid columns each pair with an IsNull
 * flag: the Guid setter clears the flag, and the flag's own setter can only raise it. PrimaryKey
 * builds an EAPrerequisitePrimaryKeyImpl from ID on first access and caches it.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one EAPrerequisite row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class EAPrerequisiteImpl : DBEntity, IEAPrerequisite
  {
    private System.Guid _id;
    private string _internalName;
    private System.Guid _eaEntryPointID;
    private bool _eaEntryPointIDIsNull;
    private System.Guid _eaRuleID;
    private bool _eaRuleIDIsNull;
    private System.Guid _eaPackageOutputID;
    private bool _eaPackageOutputIDIsNull;
    private string _externalNameResourceID;
    private string _descriptionResourceID;
    private byte[] _timestamp = null;
    /// <summary>
    /// Stays null until PrimaryKey is first read, and is not rebuilt if ID changes afterwards.
    /// </summary>
    private object _eaPrerequisitePrimaryKey = null;

    public static EAPrerequisiteImpl Create(Context context, IDataReader reader)
    {
      EAPrerequisiteImpl newObj = new EAPrerequisiteImpl(context, reader);
      if (context == null)
        return newObj;
      // ReplaceIfNeeded may hand back an instance the context already holds; on a null result the
      // freshly read object is kept, so callers must use the returned object.
      EAPrerequisiteImpl obj = (EAPrerequisiteImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private EAPrerequisiteImpl(Context context, IDataReader reader)
    {
      // Only this constructor sets Context, and it calls neither SetNew nor SetDirty, unlike the
      // other constructor.
      Context = context;
      _id = (System.Guid)reader[0];
      _internalName = (string)reader[1];
      // Columns 2 to 4 may be DBNull; a null there sets the matching flag and leaves the Guid at
      // Guid.Empty. The remaining columns are cast directly, so a DBNull in any of them throws
      // InvalidCastException.
      if (reader.IsDBNull(2))
        _eaEntryPointIDIsNull = true;
      else
        _eaEntryPointID = (System.Guid)reader[2];
      if (reader.IsDBNull(3))
        _eaRuleIDIsNull = true;
      else
        _eaRuleID = (System.Guid)reader[3];
      if (reader.IsDBNull(4))
        _eaPackageOutputIDIsNull = true;
      else
        _eaPackageOutputID = (System.Guid)reader[4];
      _externalNameResourceID = (string)reader[5];
      _descriptionResourceID = (string)reader[6];
      // Column 7 is the row timestamp, exposed read-only through Timestamp.
      _timestamp = (byte[])reader[7];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal EAPrerequisiteImpl(System.Guid ID, string InternalName, string ExternalNameResourceID, string DescriptionResourceID)
    {
      _id = ID;
      _internalName = InternalName;
      _externalNameResourceID = ExternalNameResourceID;
      _descriptionResourceID = DescriptionResourceID;
      // All three optional IDs start flagged null with their Guids at Guid.Empty, and Context is
      // left unassigned.
      _eaEntryPointIDIsNull = true;
      _eaRuleIDIsNull = true;
      _eaPackageOutputIDIsNull = true;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public string InternalName
    {
      get { return _internalName; }
      set { _internalName = value; SetDirty(); }
    }

    public System.Guid EAEntryPointID
    {
      get { return _eaEntryPointID; }
      // Assigning any value, Guid.Empty included, clears the null flag.
      set { _eaEntryPointID = value; _eaEntryPointIDIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool EAEntryPointIDIsNull
    {
      get { return _eaEntryPointIDIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        // Raising the flag keeps the old Guid in the field, so the EAEntryPointID getter still
        // returns it; check this flag before reading the value.
        _eaEntryPointIDIsNull = true;
        SetDirty();
      }
    }

    public System.Guid EARuleID
    {
      get { return _eaRuleID; }
      set { _eaRuleID = value; _eaRuleIDIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool EARuleIDIsNull
    {
      get { return _eaRuleIDIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        // Like EAEntryPointIDIsNull, this keeps the previous EARuleID value in place.
        _eaRuleIDIsNull = true;
        SetDirty();
      }
    }

    public System.Guid EAPackageOutputID
    {
      get { return _eaPackageOutputID; }
      set { _eaPackageOutputID = value; _eaPackageOutputIDIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool EAPackageOutputIDIsNull
    {
      get { return _eaPackageOutputIDIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _eaPackageOutputIDIsNull = true;
        SetDirty();
      }
    }

    public string ExternalNameResourceID
    {
      get { return _externalNameResourceID; }
      set { _externalNameResourceID = value; SetDirty(); }
    }

    public string DescriptionResourceID
    {
      get { return _descriptionResourceID; }
      set { _descriptionResourceID = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // Returns empty whatever memoryOnly is: this record reports no child collections, and
      // GetParents likewise reports no parents.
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
        if (_eaPrerequisitePrimaryKey == null)
          _eaPrerequisitePrimaryKey = new EAPrerequisitePrimaryKeyImpl(this);
        return _eaPrerequisitePrimaryKey;
      }
    }
  }
}
