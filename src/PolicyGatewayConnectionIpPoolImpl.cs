using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one PolicyGatewayConnectionIpPool row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class PolicyGatewayConnectionIpPoolImpl : DBEntity, IPolicyGatewayConnectionIpPool
  {
    private System.Guid _id;
    private System.Guid _policyGatewayConnectionID;
    private System.Guid _accessGatewayID;
    private string _startAddress;
    private int _numberOfIps;
    private string _gateway;
    private bool _gatewayIsNull;
    private byte[] _timestamp = null;
    private object _policyGatewayConnectionIpPoolPrimaryKey = null;
    private IAccessGateway _accessGateway;
    private IPolicyGatewayConnection _policyGatewayConnection;

    public static PolicyGatewayConnectionIpPoolImpl Create(Context context, IDataReader reader)
    {
      PolicyGatewayConnectionIpPoolImpl newObj = new PolicyGatewayConnectionIpPoolImpl(context, reader);
      if (context == null)
        return newObj;
      PolicyGatewayConnectionIpPoolImpl obj = (PolicyGatewayConnectionIpPoolImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private PolicyGatewayConnectionIpPoolImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _policyGatewayConnectionID = (System.Guid)reader[1];
      _accessGatewayID = (System.Guid)reader[2];
      _startAddress = (string)reader[3];
      _numberOfIps = (int)reader[4];
      if (reader.IsDBNull(5))
        _gatewayIsNull = true;
      else
        _gateway = (string)reader[5];
      _timestamp = (byte[])reader[6];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal PolicyGatewayConnectionIpPoolImpl(System.Guid ID, string StartAddress, int NumberOfIps)
    {
      _id = ID;
      _startAddress = StartAddress;
      _numberOfIps = NumberOfIps;
      _gatewayIsNull = true;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public System.Guid PolicyGatewayConnectionID
    {
      get { return _policyGatewayConnectionID; }
      set { _policyGatewayConnectionID = value; SetDirty(); }
    }

    public System.Guid AccessGatewayID
    {
      get { return _accessGatewayID; }
      set { _accessGatewayID = value; SetDirty(); }
    }

    public string StartAddress
    {
      get { return _startAddress; }
      set { _startAddress = value; SetDirty(); }
    }

    public int NumberOfIps
    {
      get { return _numberOfIps; }
      set { _numberOfIps = value; SetDirty(); }
    }

    public string Gateway
    {
      get { return _gateway; }
      set { _gateway = value; _gatewayIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool GatewayIsNull
    {
      get { return _gatewayIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _gatewayIsNull = true;
        SetDirty();
      }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    /// <summary>
    /// The parent AccessGateway, read through the context on first use when no parent was set.
    /// </summary>
    public IAccessGateway AccessGateway
    {
      get
      {
        if (_accessGateway == null && Context != null)
          _accessGateway = ((Context)Context).AccessGateway.GetByPrimaryKey(_accessGatewayID);
        return _accessGateway;
      }
      set { _accessGateway = value; }
    }

    /// <summary>
    /// The parent PolicyGatewayConnection, read through the context on first use when no parent was set.
    /// </summary>
    public IPolicyGatewayConnection PolicyGatewayConnection
    {
      get
      {
        if (_policyGatewayConnection == null && Context != null)
          _policyGatewayConnection = ((Context)Context).PolicyGatewayConnection.GetByPrimaryKey(_policyGatewayConnectionID);
        return _policyGatewayConnection;
      }
      set { _policyGatewayConnection = value; }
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
        if (_policyGatewayConnectionIpPoolPrimaryKey == null)
          _policyGatewayConnectionIpPoolPrimaryKey = new PolicyGatewayConnectionIpPoolPrimaryKeyImpl(this);
        return _policyGatewayConnectionIpPoolPrimaryKey;
      }
    }
  }
}
