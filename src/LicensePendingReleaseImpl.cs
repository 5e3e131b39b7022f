/*
 * Holds one LicensePendingRelease record, either read from a reader row through Create, which lets
 * the Context return an existing instance, or constructed from values as a new, dirty record. None
 * of its columns is treated as nullable, the timestamp is set only from the reader, and each
 * setter marks the entity dirty. PrimaryKey lazily wraps ID in a
 * LicensePendingReleasePrimaryKeyImpl.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one LicensePendingRelease row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class LicensePendingReleaseImpl : DBEntity, ILicensePendingRelease
  {
    private System.Guid _id;
    private System.Guid _serverID;
    private string _masterSessionID;
    private string _logonID;
    private System.DateTime _sessionTerminationTime;
    private byte[] _timestamp = null;
    private object _licensePendingReleasePrimaryKey = null;

    public static LicensePendingReleaseImpl Create(Context context, IDataReader reader)
    {
      LicensePendingReleaseImpl newObj = new LicensePendingReleaseImpl(context, reader);
      // With no context, the freshly read object is returned without any replacement.
      if (context == null)
        return newObj;
      LicensePendingReleaseImpl obj = (LicensePendingReleaseImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private LicensePendingReleaseImpl(Context context, IDataReader reader)
    {
      Context = context;
      // Ordinals 0 to 4 are the data columns and 5 is the timestamp; a DBNull in any of them makes
      // its cast throw InvalidCastException.
      _id = (System.Guid)reader[0];
      _serverID = (System.Guid)reader[1];
      _masterSessionID = (string)reader[2];
      _logonID = (string)reader[3];
      // The DateTime is stored exactly as the reader returns it, with no conversion of kind or
      // time zone.
      _sessionTerminationTime = (System.DateTime)reader[4];
      _timestamp = (byte[])reader[5];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal LicensePendingReleaseImpl(System.Guid ID, System.Guid ServerID, string MasterSessionID, string LogonID, System.DateTime SessionTerminationTime)
    {
      _id = ID;
      _serverID = ServerID;
      _masterSessionID = MasterSessionID;
      _logonID = LogonID;
      _sessionTerminationTime = SessionTerminationTime;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public System.Guid ServerID
    {
      get { return _serverID; }
      set { _serverID = value; SetDirty(); }
    }

    public string MasterSessionID
    {
      get { return _masterSessionID; }
      set { _masterSessionID = value; SetDirty(); }
    }

    public string LogonID
    {
      get { return _logonID; }
      set { _logonID = value; SetDirty(); }
    }

    public System.DateTime SessionTerminationTime
    {
      get { return _sessionTerminationTime; }
      // Like the other setters, this one calls SetDirty even for an unchanged value.
      set { _sessionTerminationTime = value; SetDirty(); }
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
      return new DBEntity[0];
    }

    public override object PrimaryKey
    {
      get
      {
        // The key takes a copy of ID when first built, so a later ID change leaves the cached key
        // as it was.
        if (_licensePendingReleasePrimaryKey == null)
          _licensePendingReleasePrimaryKey = new LicensePendingReleasePrimaryKeyImpl(this);
        return _licensePendingReleasePrimaryKey;
      }
    }
  }
}
