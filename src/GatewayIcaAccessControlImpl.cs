/*
 * Holds one access control row in memory: its ID, a cluster configuration ID, a start and end IP,
 * a port, a protocol number and a row timestamp. Rows read from a data reader come in through
 * Create, which lets the context hand back an instance it already holds. Rows built in code use
 * the internal constructor, which flags them new and dirty. Every setter marks the entity dirty,
 * and the entity reports no child collections or parents.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one GatewayIcaAccessControl row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class GatewayIcaAccessControlImpl : DBEntity, IGatewayIcaAccessControl
  {
    private System.Guid _id;
    private System.Guid _gatewayClusterConfigurationID;
    private string _startIp;
    private string _endIp;
    private int _port;
    private int _protocol;
    private byte[] _timestamp = null;
    private object _gatewayIcaAccessControlPrimaryKey = null;

    /// <summary>
    /// When the context is null the freshly read object is returned as is; otherwise the context's
    /// choice wins, and a null answer from ReplaceIfNeeded falls back to the fresh object.
    /// </summary>
    public static GatewayIcaAccessControlImpl Create(Context context, IDataReader reader)
    {
      GatewayIcaAccessControlImpl newObj = new GatewayIcaAccessControlImpl(context, reader);
      if (context == null)
        return newObj;
      GatewayIcaAccessControlImpl obj = (GatewayIcaAccessControlImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private GatewayIcaAccessControlImpl(Context context, IDataReader reader)
    {
      Context = context;
      // Each direct cast needs a non-null column of exactly that type; a DBNull value throws
      // InvalidCastException.
      _id = (System.Guid)reader[0];
      _gatewayClusterConfigurationID = (System.Guid)reader[1];
      _startIp = (string)reader[2];
      _endIp = (string)reader[3];
      _port = (int)reader[4];
      _protocol = (int)reader[5];
      _timestamp = (byte[])reader[6];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal GatewayIcaAccessControlImpl(System.Guid ID, string StartIp, string EndIp, int Port, int Protocol)
    {
      // GatewayClusterConfigurationID is not a parameter, so it stays Guid.Empty until a caller
      // sets it.
      _id = ID;
      _startIp = StartIp;
      _endIp = EndIp;
      _port = Port;
      _protocol = Protocol;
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

    public string StartIp
    {
      get { return _startIp; }
      set { _startIp = value; SetDirty(); }
    }

    public string EndIp
    {
      get { return _endIp; }
      set { _endIp = value; SetDirty(); }
    }

    public int Port
    {
      get { return _port; }
      set { _port = value; SetDirty(); }
    }

    public int Protocol
    {
      get { return _protocol; }
      set { _protocol = value; SetDirty(); }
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

    /// <summary>
    /// The key is built on first read and cached, holding the ID of that moment; setting ID later
    /// leaves the cached key unchanged.
    /// </summary>
    public override object PrimaryKey
    {
      get
      {
        if (_gatewayIcaAccessControlPrimaryKey == null)
          _gatewayIcaAccessControlPrimaryKey = new GatewayIcaAccessControlPrimaryKeyImpl(this);
        return _gatewayIcaAccessControlPrimaryKey;
      }
    }
  }
}
