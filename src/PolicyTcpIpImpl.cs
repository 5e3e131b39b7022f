/*
 * Holds one PolicyTcpIp row. The reader constructor loads stored columns by position, the
 * ID-taking constructor builds an unsaved row, and each data setter marks the entity dirty through
 * DBEntity. Create lets the context hand back a replacement for the row just read. The parent
 * group is fetched lazily through the context from the stored group ID.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one PolicyTcpIp row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class PolicyTcpIpImpl : DBEntity, IPolicyTcpIp
  {
    private System.Guid _id;
    private string _server;
    private string _addressType;
    private string _mask;
    private string _port;
    private System.Guid _policyTcpIpResourceGroupID;
    private int _protocol;
    private byte[] _timestamp = null;
    private object _policyTcpIpPrimaryKey = null;
    private IPolicyTcpIpResourceGroup _policyTcpIpResourceGroup;

    public static PolicyTcpIpImpl Create(Context context, IDataReader reader)
    {
      // The row is always read first; ReplaceIfNeeded then decides which instance the caller gets,
      // and a null answer keeps this one.
      PolicyTcpIpImpl newObj = new PolicyTcpIpImpl(context, reader);
      if (context == null)
        return newObj;
      PolicyTcpIpImpl obj = (PolicyTcpIpImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private PolicyTcpIpImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      // Direct casts treat these columns as non-null: a DBNull value throws InvalidCastException,
      // since no IsDBNull guard is used here.
      _server = (string)reader[1];
      _addressType = (string)reader[2];
      _mask = (string)reader[3];
      _port = (string)reader[4];
      _policyTcpIpResourceGroupID = (System.Guid)reader[5];
      _protocol = (int)reader[6];
      _timestamp = (byte[])reader[7];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal PolicyTcpIpImpl(System.Guid ID, string Server, string AddressType, string Mask, string Port, int Protocol)
    {
      // The resource group ID is not taken here; the group's Added handler writes it when the row
      // is added to a group's PolicyTcpIps.
      _id = ID;
      _server = Server;
      _addressType = AddressType;
      _mask = Mask;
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

    public string Server
    {
      get { return _server; }
      set { _server = value; SetDirty(); }
    }

    public string AddressType
    {
      get { return _addressType; }
      set { _addressType = value; SetDirty(); }
    }

    public string Mask
    {
      get { return _mask; }
      set { _mask = value; SetDirty(); }
    }

    public string Port
    {
      get { return _port; }
      set { _port = value; SetDirty(); }
    }

    public System.Guid PolicyTcpIpResourceGroupID
    {
      get { return _policyTcpIpResourceGroupID; }
      set { _policyTcpIpResourceGroupID = value; SetDirty(); }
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

    /// <summary>
    /// The parent PolicyTcpIpResourceGroup, read through the context on first use when no parent was set.
    /// </summary>
    public IPolicyTcpIpResourceGroup PolicyTcpIpResourceGroup
    {
      get
      {
        // Loaded once from the stored group ID and cached. With no context and no parent set it
        // stays null, and a later ID change does not refresh a cached parent.
        if (_policyTcpIpResourceGroup == null && Context != null)
          _policyTcpIpResourceGroup = ((Context)Context).PolicyTcpIpResourceGroup.GetByPrimaryKey(_policyTcpIpResourceGroupID);
        return _policyTcpIpResourceGroup;
      }
      // Sets only the reference: the stored group ID is unchanged and the row is not marked dirty.
      set { _policyTcpIpResourceGroup = value; }
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      return new ICollection[0];
    }

    protected override DBEntity[] GetParents(bool memoryOnly)
    {
      // Reports no parents to DBEntity; the group link lives only in the PolicyTcpIpResourceGroup
      // property.
      return new DBEntity[0];
    }

    public override object PrimaryKey
    {
      get
      {
        // Built from the current ID on first read, then reused.
        if (_policyTcpIpPrimaryKey == null)
          _policyTcpIpPrimaryKey = new PolicyTcpIpPrimaryKeyImpl(this);
        return _policyTcpIpPrimaryKey;
      }
    }
  }
}
