/*
 * Represents one configuration-version record as an entity with ID, NotificationType, Version and
 * a read-only Timestamp. Records come either from a data reader through Create, which lets the
 * context swap in an instance it already holds, or from the internal constructor as new, dirty
 * objects, and every setter marks the object dirty. It has no child collections or parents, and
 * its identity is a primary-key object built from ID.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one AccessGatewayConfigurationVersion row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class AccessGatewayConfigurationVersionImpl : DBEntity, IAccessGatewayConfigurationVersion
  {
    private System.Guid _id;
    private int _notificationType;
    private int _version;
    private byte[] _timestamp = null;
    private object _accessGatewayConfigurationVersionPrimaryKey = null;

    public static AccessGatewayConfigurationVersionImpl Create(Context context, IDataReader reader)
    {
      AccessGatewayConfigurationVersionImpl newObj = new AccessGatewayConfigurationVersionImpl(context, reader);
      // Without a context there is nothing to match against, so the freshly read object is
      // returned as is.
      if (context == null)
        return newObj;
      AccessGatewayConfigurationVersionImpl obj = (AccessGatewayConfigurationVersionImpl)context.ReplaceIfNeeded(newObj);
      // A null result from ReplaceIfNeeded falls back to the object just read.
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private AccessGatewayConfigurationVersionImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _notificationType = (int)reader[1];
      _version = (int)reader[2];
      _timestamp = (byte[])reader[3];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal AccessGatewayConfigurationVersionImpl(System.Guid ID, int NotificationType, int Version)
    {
      _id = ID;
      _notificationType = NotificationType;
      _version = Version;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public int NotificationType
    {
      get { return _notificationType; }
      set { _notificationType = value; SetDirty(); }
    }

    public int Version
    {
      get { return _version; }
      set { _version = value; SetDirty(); }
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
        // Built once on first read from the current ID; changing ID afterwards does not change
        // this cached key.
        if (_accessGatewayConfigurationVersionPrimaryKey == null)
          _accessGatewayConfigurationVersionPrimaryKey = new AccessGatewayConfigurationVersionPrimaryKeyImpl(this);
        return _accessGatewayConfigurationVersionPrimaryKey;
      }
    }
  }
}
