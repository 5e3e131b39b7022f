/*
 * Holds one EAPackage record, loaded from a data reader or created in memory, marking itself dirty
 * on every property write. Create reads the row, then takes any instance Context.ReplaceIfNeeded
 * returns, keeping the fresh one if that is null or there is no Context. The optional grouping ID
 * is a Guid paired with a null flag, the version is four separate ints, and the key object is
 * built from ID on first use.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one EAPackage row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class EAPackageImpl : DBEntity, IEAPackage
  {
    private System.Guid _id;
    private System.Guid _eaPackageGroupingID;
    /// <summary>
    /// The flag, not the Guid, says whether the grouping column is NULL; on NULL the Guid stays
    /// Guid.Empty.
    /// </summary>
    private bool _eaPackageGroupingIDIsNull;
    private string _identifyingUri;
    private int _versionMajor;
    private int _versionMinor;
    private int _versionBuild;
    private int _versionRevision;
    private string _externalNameResourceID;
    private string _descriptionResourceID;
    /// <summary>
    /// Set only by the reader constructor; a record created in memory keeps null.
    /// </summary>
    private byte[] _timestamp = null;
    private object _eaPackagePrimaryKey = null;

    public static EAPackageImpl Create(Context context, IDataReader reader)
    {
      EAPackageImpl newObj = new EAPackageImpl(context, reader);
      if (context == null)
        return newObj;
      EAPackageImpl obj = (EAPackageImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private EAPackageImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      // Tested before the cast, since unboxing DBNull to Guid would throw.
      if (reader.IsDBNull(1))
        _eaPackageGroupingIDIsNull = true;
      else
        _eaPackageGroupingID = (System.Guid)reader[1];
      _identifyingUri = (string)reader[2];
      // Unboxing needs the column to hold an Int32 exactly; another numeric type or NULL throws
      // InvalidCastException.
      _versionMajor = (int)reader[3];
      _versionMinor = (int)reader[4];
      _versionBuild = (int)reader[5];
      _versionRevision = (int)reader[6];
      // Both resource-ID columns are cast directly and must not be NULL.
      _externalNameResourceID = (string)reader[7];
      _descriptionResourceID = (string)reader[8];
      _timestamp = (byte[])reader[9];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal EAPackageImpl(System.Guid ID, string IdentifyingUri, int VersionMajor, int VersionMinor, int VersionBuild, int VersionRevision, string ExternalNameResourceID, string DescriptionResourceID)
    {
      _id = ID;
      _identifyingUri = IdentifyingUri;
      _versionMajor = VersionMajor;
      _versionMinor = VersionMinor;
      _versionBuild = VersionBuild;
      _versionRevision = VersionRevision;
      _externalNameResourceID = ExternalNameResourceID;
      _descriptionResourceID = DescriptionResourceID;
      // A new package starts with no grouping; assigning EAPackageGroupingID later links it.
      _eaPackageGroupingIDIsNull = true;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      // Changing ID after PrimaryKey was read leaves the cached key holding the old Guid.
      set { _id = value; SetDirty(); }
    }

    public System.Guid EAPackageGroupingID
    {
      get { return _eaPackageGroupingID; }
      // Assigning any Guid, Guid.Empty included, clears the null flag.
      set { _eaPackageGroupingID = value; _eaPackageGroupingIDIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool EAPackageGroupingIDIsNull
    {
      get { return _eaPackageGroupingIDIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        // _eaPackageGroupingID is left as it was, so the getter can still return the previous
        // Guid; read the flag first.
        _eaPackageGroupingIDIsNull = true;
        SetDirty();
      }
    }

    public string IdentifyingUri
    {
      get { return _identifyingUri; }
      set { _identifyingUri = value; SetDirty(); }
    }

    public int VersionMajor
    {
      get { return _versionMajor; }
      set { _versionMajor = value; SetDirty(); }
    }

    public int VersionMinor
    {
      get { return _versionMinor; }
      set { _versionMinor = value; SetDirty(); }
    }

    public int VersionBuild
    {
      get { return _versionBuild; }
      set { _versionBuild = value; SetDirty(); }
    }

    public int VersionRevision
    {
      get { return _versionRevision; }
      set { _versionRevision = value; SetDirty(); }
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
      return new ICollection[0];
    }

    protected override DBEntity[] GetParents(bool memoryOnly)
    {
      // No parents are returned, so the grouping is not loaded as an entity here.
      return new DBEntity[0];
    }

    public override object PrimaryKey
    {
      get
      {
        if (_eaPackagePrimaryKey == null)
          _eaPackagePrimaryKey = new EAPackagePrimaryKeyImpl(this);
        return _eaPackagePrimaryKey;
      }
    }
  }
}
