/*
 * Represents one STA server row: ID, cluster configuration ID, server name, port, secure flag,
 * path, STA ID and row timestamp. Create builds an instance from the current reader row, then lets
 * the context replace it with one it already tracks. The internal constructor instead makes an
 * unsaved entity flagged new and dirty. Each property setter calls SetDirty, and the key object
 * wraps only the ID.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one GatewayStaServer row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class GatewayStaServerImpl : DBEntity, IGatewayStaServer
  {
    private System.Guid _id;
    private System.Guid _gatewayClusterConfigurationID;
    private string _server;
    private int _port;
    private bool _isSecure;
    private string _path;
    private string _staID;
    private byte[] _timestamp = null;
    private object _gatewayStaServerPrimaryKey = null;

    public static GatewayStaServerImpl Create(Context context, IDataReader reader)
    {
      // The object is built from the reader before the context is consulted, so a malformed row
      // throws even when the context would have returned an existing instance.
      GatewayStaServerImpl newObj = new GatewayStaServerImpl(context, reader);
      if (context == null)
        return newObj;
      GatewayStaServerImpl obj = (GatewayStaServerImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private GatewayStaServerImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _gatewayClusterConfigurationID = (System.Guid)reader[1];
      _server = (string)reader[2];
      _port = (int)reader[3];
      // The secure flag must arrive as a boolean column; a DBNull or other type makes this cast
      // throw.
      _isSecure = (bool)reader[4];
      _path = (string)reader[5];
      _staID = (string)reader[6];
      // Index 7 is the last column read, so the reader must supply at least eight columns in this
      // order.
      _timestamp = (byte[])reader[7];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal GatewayStaServerImpl(System.Guid ID, string Server, int Port, bool IsSecure, string Path, string StaID)
    {
      _id = ID;
      _server = Server;
      _port = Port;
      _isSecure = IsSecure;
      _path = Path;
      _staID = StaID;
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

    public string Server
    {
      get { return _server; }
      set { _server = value; SetDirty(); }
    }

    public int Port
    {
      get { return _port; }
      set { _port = value; SetDirty(); }
    }

    public bool IsSecure
    {
      get { return _isSecure; }
      set { _isSecure = value; SetDirty(); }
    }

    public string Path
    {
      get { return _path; }
      set { _path = value; SetDirty(); }
    }

    public string StaID
    {
      get { return _staID; }
      set { _staID = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      // Read-only: entities built through the internal constructor keep a null timestamp, since
      // nothing else writes this field.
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
        // Lazily created and then reused; a later change to ID does not rebuild it.
        if (_gatewayStaServerPrimaryKey == null)
          _gatewayStaServerPrimaryKey = new GatewayStaServerPrimaryKeyImpl(this);
        return _gatewayStaServerPrimaryKey;
      }
    }
  }
}
