/*
 * Holds one gateway accessible network record in memory, built either from a data reader row or
 * from constructor values for a new record. Create runs the reader constructor and then lets the
 * context swap in an instance it already holds. Setters mark the entity dirty through DBEntity,
 * and the primary key object is created lazily from the ID.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one GatewayAccessibleNetwork row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class GatewayAccessibleNetworkImpl : DBEntity, IGatewayAccessibleNetwork
  {
    private System.Guid _id;
    private System.Guid _gatewayClusterConfigurationID;
    private string _maskType;
    private string _networkAddress;
    private string _netMask;
    /// <summary>
    /// Stays null for objects created in memory; only the reader constructor fills it.
    /// </summary>
    private byte[] _timestamp = null;
    private object _gatewayAccessibleNetworkPrimaryKey = null;

    public static GatewayAccessibleNetworkImpl Create(Context context, IDataReader reader)
    {
      GatewayAccessibleNetworkImpl newObj = new GatewayAccessibleNetworkImpl(context, reader);
      // Without a context there is nothing to reconcile, so the freshly read object is returned as
      // is.
      if (context == null)
        return newObj;
      GatewayAccessibleNetworkImpl obj = (GatewayAccessibleNetworkImpl)context.ReplaceIfNeeded(newObj);
      // A null from ReplaceIfNeeded means keep the new object.
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private GatewayAccessibleNetworkImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _gatewayClusterConfigurationID = (System.Guid)reader[1];
      // Direct casts throw InvalidCastException on DBNull, so columns 0 to 5 must hold values.
      _maskType = (string)reader[2];
      _networkAddress = (string)reader[3];
      _netMask = (string)reader[4];
      _timestamp = (byte[])reader[5];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal GatewayAccessibleNetworkImpl(System.Guid ID, string MaskType, string NetworkAddress, string NetMask)
    {
      _id = ID;
      _maskType = MaskType;
      _networkAddress = NetworkAddress;
      // GatewayClusterConfigurationID is not a parameter and keeps its default until its property
      // is set.
      _netMask = NetMask;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public System.Guid GatewayClusterConfigurationID
    {
      get { return _gatewayClusterConfigurationID; }
      set { _gatewayClusterConfigurationID = value; SetDirty(); }
    }

    public string MaskType
    {
      get { return _maskType; }
      set { _maskType = value; SetDirty(); }
    }

    public string NetworkAddress
    {
      get { return _networkAddress; }
      set { _networkAddress = value; SetDirty(); }
    }

    public string NetMask
    {
      get { return _netMask; }
      set { _netMask = value; SetDirty(); }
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
        // Built once from the current ID and cached; a later ID change does not alter this key.
        if (_gatewayAccessibleNetworkPrimaryKey == null)
          _gatewayAccessibleNetworkPrimaryKey = new GatewayAccessibleNetworkPrimaryKeyImpl(this);
        return _gatewayAccessibleNetworkPrimaryKey;
      }
    }
  }
}
