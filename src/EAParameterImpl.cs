/*
 * Keeps one EAParameter record in memory. Create reads it from a data reader row and may swap in
 * the context's instance, while the internal constructor builds an unsaved record from its
 * descriptive fields. Every setter marks the record dirty through DBEntity, Timestamp comes only
 * from the reader, and PrimaryKey lazily wraps the ID.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one EAParameter row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class EAParameterImpl : DBEntity, IEAParameter
  {
    private System.Guid _id;
    private System.Guid _eaPackageID;
    private string _internalName;
    private string _parameterType;
    private string _externalNameResourceID;
    private string _descriptionResourceID;
    private byte[] _timestamp = null;
    private object _eaParameterPrimaryKey = null;

    public static EAParameterImpl Create(Context context, IDataReader reader)
    {
      EAParameterImpl newObj = new EAParameterImpl(context, reader);
      // With no context the fresh object is returned; otherwise ReplaceIfNeeded decides, and a
      // null result keeps the fresh object.
      if (context == null)
        return newObj;
      EAParameterImpl obj = (EAParameterImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private EAParameterImpl(Context context, IDataReader reader)
    {
      Context = context;
      // Columns 0 to 6 are cast directly with no IsDBNull checks, so any DBNull throws
      // InvalidCastException.
      _id = (System.Guid)reader[0];
      _eaPackageID = (System.Guid)reader[1];
      _internalName = (string)reader[2];
      _parameterType = (string)reader[3];
      _externalNameResourceID = (string)reader[4];
      _descriptionResourceID = (string)reader[5];
      _timestamp = (byte[])reader[6];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal EAParameterImpl(System.Guid ID, string InternalName, string ParameterType, string ExternalNameResourceID, string DescriptionResourceID)
    {
      // EAPackageID is not taken here and stays Guid.Empty until set; the timestamp stays null.
      _id = ID;
      _internalName = InternalName;
      _parameterType = ParameterType;
      _externalNameResourceID = ExternalNameResourceID;
      _descriptionResourceID = DescriptionResourceID;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      // Setters call SetDirty even for an unchanged value.
      set { _id = value; SetDirty(); }
    }

    public System.Guid EAPackageID
    {
      get { return _eaPackageID; }
      set { _eaPackageID = value; SetDirty(); }
    }

    public string InternalName
    {
      get { return _internalName; }
      set { _internalName = value; SetDirty(); }
    }

    public string ParameterType
    {
      get { return _parameterType; }
      set { _parameterType = value; SetDirty(); }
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
      // Reports no child collections and no parents for either value of memoryOnly.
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
        // Built on first read and cached, so a later ID change does not alter the returned key.
        if (_eaParameterPrimaryKey == null)
          _eaParameterPrimaryKey = new EAParameterPrimaryKeyImpl(this);
        return _eaParameterPrimaryKey;
      }
    }
  }
}
