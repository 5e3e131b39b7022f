/*
 * Holds one PolicyGatewayConnection row, read from a data reader or built in memory, with each
 * setter marking the entity dirty through DBEntity. Its IP pool children sit in a collection that
 * is either loaded through the context on first read or started empty for a new or context-less
 * row. Children added before that collection exists wait in a second collection and are moved over
 * on the next read. Every child that enters either collection is linked back to this row by the
 * Added handler, which sets its foreign key, its parent and its context.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one PolicyGatewayConnection row, with change tracking inherited from DBEntity.
  /// </summary>
  [ChildType(typeof(PolicyGatewayConnectionIpPoolImpl))]
  internal class PolicyGatewayConnectionImpl : DBEntity, IPolicyGatewayConnection
  {
    private System.Guid _id;
    private string _name;
    private string _description;
    /// <summary>
    /// Marks the column as NULL apart from _description; while true the row's Description counts as
    /// NULL whatever _description holds.
    /// </summary>
    private bool _descriptionIsNull;
    private int _priority;
    private bool _launchVpnClient;
    private bool _splitDnsEnabled;
    private bool _forceRelogonOnStandby;
    private bool _forceRelogonOnNetInterrupt;
    private bool _executeLogonScripts;
    private string _desktopSharing;
    private System.Guid _continuousScanExpressionHeaderID;
    private byte[] _timestamp = null;
    private object _policyGatewayConnectionPrimaryKey = null;
    private PolicyGatewayConnectionIpPoolCollection _policyGatewayConnectionIpPools;
    /// <summary>
    /// Children added before the main collection exists wait here and are moved in on the next read
    /// of PolicyGatewayConnectionIpPools.
    /// </summary>
    private PolicyGatewayConnectionIpPoolCollection _newPolicyGatewayConnectionIpPools;

    public static PolicyGatewayConnectionImpl Create(Context context, IDataReader reader)
    {
      PolicyGatewayConnectionImpl newObj = new PolicyGatewayConnectionImpl(context, reader);
      // Without a context the object read from the reader is returned as is.
      if (context == null)
        return newObj;
      PolicyGatewayConnectionImpl obj = (PolicyGatewayConnectionImpl)context.ReplaceIfNeeded(newObj);
      // When ReplaceIfNeeded returns null the freshly read object is kept; otherwise its result
      // takes the place of the new object.
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private PolicyGatewayConnectionImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _name = (string)reader[1];
      // The check comes before the cast because DBNull can't be cast to string; on NULL,
      // _description stays null and the flag is set. The other columns are cast directly, so a
      // NULL in any of them throws InvalidCastException.
      if (reader.IsDBNull(2))
        _descriptionIsNull = true;
      else
        _description = (string)reader[2];
      _priority = (int)reader[3];
      _launchVpnClient = (bool)reader[4];
      _splitDnsEnabled = (bool)reader[5];
      _forceRelogonOnStandby = (bool)reader[6];
      _forceRelogonOnNetInterrupt = (bool)reader[7];
      _executeLogonScripts = (bool)reader[8];
      _desktopSharing = (string)reader[9];
      _continuousScanExpressionHeaderID = (System.Guid)reader[10];
      _timestamp = (byte[])reader[11];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal PolicyGatewayConnectionImpl(System.Guid ID, string Name, int Priority, bool LaunchVpnClient, bool SplitDnsEnabled, bool ForceRelogonOnStandby, bool ForceRelogonOnNetInterrupt, bool ExecuteLogonScripts, string DesktopSharing, System.Guid ContinuousScanExpressionHeaderID)
    {
      _id = ID;
      _name = Name;
      _priority = Priority;
      _launchVpnClient = LaunchVpnClient;
      _splitDnsEnabled = SplitDnsEnabled;
      _forceRelogonOnStandby = ForceRelogonOnStandby;
      _forceRelogonOnNetInterrupt = ForceRelogonOnNetInterrupt;
      _executeLogonScripts = ExecuteLogonScripts;
      _desktopSharing = DesktopSharing;
      _continuousScanExpressionHeaderID = ContinuousScanExpressionHeaderID;
      // A new record starts with Description as NULL until a value is assigned.
      _descriptionIsNull = true;
      // IsNew later keeps the pools getter from querying the context for children of a record not
      // yet saved.
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public string Name
    {
      get { return _name; }
      set { _name = value; SetDirty(); }
    }

    public string Description
    {
      get { return _description; }
      // Assigning any value, null included, clears the NULL flag.
      set { _description = value; _descriptionIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool DescriptionIsNull
    {
      get { return _descriptionIsNull; }
      set
      {
        // False is rejected with ArgumentException; the flag is cleared only by assigning
        // Description. Setting true leaves _description as it was, so the Description getter still
        // returns the old text.
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _descriptionIsNull = true;
        SetDirty();
      }
    }

    public int Priority
    {
      get { return _priority; }
      set { _priority = value; SetDirty(); }
    }

    public bool LaunchVpnClient
    {
      get { return _launchVpnClient; }
      set { _launchVpnClient = value; SetDirty(); }
    }

    public bool SplitDnsEnabled
    {
      get { return _splitDnsEnabled; }
      set { _splitDnsEnabled = value; SetDirty(); }
    }

    public bool ForceRelogonOnStandby
    {
      get { return _forceRelogonOnStandby; }
      set { _forceRelogonOnStandby = value; SetDirty(); }
    }

    public bool ForceRelogonOnNetInterrupt
    {
      get { return _forceRelogonOnNetInterrupt; }
      set { _forceRelogonOnNetInterrupt = value; SetDirty(); }
    }

    public bool ExecuteLogonScripts
    {
      get { return _executeLogonScripts; }
      set { _executeLogonScripts = value; SetDirty(); }
    }

    public string DesktopSharing
    {
      get { return _desktopSharing; }
      set { _desktopSharing = value; SetDirty(); }
    }

    public System.Guid ContinuousScanExpressionHeaderID
    {
      get { return _continuousScanExpressionHeaderID; }
      set { _continuousScanExpressionHeaderID = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    public PolicyGatewayConnectionIpPoolCollection PolicyGatewayConnectionIpPools
    {
      get
      {
        // The main collection is created only once, so the load or empty start and the handler
        // subscription below happen on first read only.
        if (_policyGatewayConnectionIpPools == null)
        {
          // A saved row with a context loads its pools by this row's ID; a new row or one without
          // a context starts with an empty collection.
          if (!IsNew && Context != null)
            _policyGatewayConnectionIpPools = ((Context)Context).PolicyGatewayConnectionIpPool.GetByPolicyGatewayConnectionID(ID);
          else
            _policyGatewayConnectionIpPools = new PolicyGatewayConnectionIpPoolCollection();
          _policyGatewayConnectionIpPools.Added += PolicyGatewayConnectionIpPoolAdded;
        }
        // Pending children are moved in on each read; adding them raises Added again, so the
        // handler relinks each one to this row.
        if (_newPolicyGatewayConnectionIpPools != null)
        {
          foreach (IPolicyGatewayConnectionIpPool c in _newPolicyGatewayConnectionIpPools)
            _policyGatewayConnectionIpPools.Add(c);
          // Clearing the pending list keeps a later read from adding the same children twice.
          _newPolicyGatewayConnectionIpPools = null;
        }
        return _policyGatewayConnectionIpPools;
      }
    }

    public void AddPolicyGatewayConnectionIpPool(IPolicyGatewayConnectionIpPool PolicyGatewayConnectionIpPool)
    {
      // Once the main collection exists the child goes straight in and is linked by the handler at
      // once.
      if (_policyGatewayConnectionIpPools != null)
      {
        _policyGatewayConnectionIpPools.Add(PolicyGatewayConnectionIpPool);
        return;
      }
      if (_newPolicyGatewayConnectionIpPools == null)
      {
        _newPolicyGatewayConnectionIpPools = new PolicyGatewayConnectionIpPoolCollection();
        // The pending collection has the same handler, so a child is linked as soon as it is
        // added, before any move.
        _newPolicyGatewayConnectionIpPools.Added += PolicyGatewayConnectionIpPoolAdded;
      }
      _newPolicyGatewayConnectionIpPools.Add(PolicyGatewayConnectionIpPool);
    }

    private void PolicyGatewayConnectionIpPoolAdded(PolicyGatewayConnectionIpPoolImpl child)
    {
      // Each child added gets this row's current ID as its foreign key and this object as its
      // parent, then is passed with this entity to PropagateContext.
      child.PolicyGatewayConnectionID = ID;
      child.PolicyGatewayConnection = this;
      PropagateContext(this, child);
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // memoryOnly returns the field without loading, so the array holds null when the pools were
      // never read or added to, and pending children aren't in it; otherwise the property is read,
      // which may load from the context and moves pending children in.
      if (memoryOnly)
        return new ICollection[] { _policyGatewayConnectionIpPools };
      return new ICollection[] { PolicyGatewayConnectionIpPools };
    }

    protected override DBEntity[] GetParents(bool memoryOnly)
    {
      return new DBEntity[0];
    }

    public override object PrimaryKey
    {
      get
      {
        // The key object is created on first read and the same instance is returned afterwards.
        if (_policyGatewayConnectionPrimaryKey == null)
          _policyGatewayConnectionPrimaryKey = new PolicyGatewayConnectionPrimaryKeyImpl(this);
        return _policyGatewayConnectionPrimaryKey;
      }
    }
  }
}
