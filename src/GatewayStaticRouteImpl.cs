/*
 * Keeps one static route row in memory: ID, cluster configuration ID, destination LAN IP, net
 * mask, gateway, ethernet interface number and row timestamp. Reader rows go through Create, which
 * gives the context a chance to substitute an instance it already holds. The internal constructor
 * creates an unsaved route marked new and dirty. Setters flag the entity dirty, the entity reports
 * no child collections or parents, and its key is built from the ID.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one GatewayStaticRoute row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class GatewayStaticRouteImpl : DBEntity, IGatewayStaticRoute
  {
    private System.Guid _id;
    private System.Guid _gatewayClusterConfigurationID;
    private string _destinationLanIp;
    private string _netMask;
    private string _gateway;
    private int _ethernetInterface;
    private byte[] _timestamp = null;
    private object _gatewayStaticRoutePrimaryKey = null;

    public static GatewayStaticRouteImpl Create(Context context, IDataReader reader)
    {
      GatewayStaticRouteImpl newObj = new GatewayStaticRouteImpl(context, reader);
      if (context == null)
        return newObj;
      GatewayStaticRouteImpl obj = (GatewayStaticRouteImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private GatewayStaticRouteImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _gatewayClusterConfigurationID = (System.Guid)reader[1];
      _destinationLanIp = (string)reader[2];
      _netMask = (string)reader[3];
      _gateway = (string)reader[4];
      // The interface number is cast straight to int, so the column must be a non-null 32-bit
      // integer.
      _ethernetInterface = (int)reader[5];
      _timestamp = (byte[])reader[6];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal GatewayStaticRouteImpl(System.Guid ID, string DestinationLanIp, string NetMask, string Gateway, int EthernetInterface)
    {
      // GatewayClusterConfigurationID is left at Guid.Empty until its setter is called.
      _id = ID;
      _destinationLanIp = DestinationLanIp;
      _netMask = NetMask;
      _gateway = Gateway;
      _ethernetInterface = EthernetInterface;
      // SetNew and SetDirty together mark the route as unsaved with pending changes for the base
      // class.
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

    public string DestinationLanIp
    {
      get { return _destinationLanIp; }
      set { _destinationLanIp = value; SetDirty(); }
    }

    public string NetMask
    {
      get { return _netMask; }
      set { _netMask = value; SetDirty(); }
    }

    public string Gateway
    {
      get { return _gateway; }
      set { _gateway = value; SetDirty(); }
    }

    public int EthernetInterface
    {
      get { return _ethernetInterface; }
      set { _ethernetInterface = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    /// <summary>
    /// With no child collections and no parents, this entity has no related entities to report to
    /// the base class.
    /// </summary>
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
        // Cached on first read, so the key keeps the ID value from that moment.
        if (_gatewayStaticRoutePrimaryKey == null)
          _gatewayStaticRoutePrimaryKey = new GatewayStaticRoutePrimaryKeyImpl(this);
        return _gatewayStaticRoutePrimaryKey;
      }
    }
  }
}
