/*
 * Models one access-gateway record: notification statuses and optional details, addresses and
 * ports, refresh versions and a read-only timestamp, plus a child list of policy gateway
 * connection IP pools. Rows read through Create may be swapped by the context for an instance it
 * already tracks, while new objects come from the internal constructor marked new and dirty.
 * Children added before the list is first read wait in a side collection and are merged when the
 * PolicyGatewayConnectionIpPools getter runs, and each child added through either list is tied to
 * this gateway by the Added handler.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one AccessGateway row, with change tracking inherited from DBEntity.
  /// </summary>
  [ChildType(typeof(PolicyGatewayConnectionIpPoolImpl))]
  internal class AccessGatewayImpl : DBEntity, IAccessGateway
  {
    private System.Guid _id;
    private string _lastRefreshConfigurationNotificationDetails;
    /// <summary>
    /// Tracks a NULL column separately from the string: setting the details property to null still
    /// clears this flag.
    /// </summary>
    private bool _lastRefreshConfigurationNotificationDetailsIsNull;
    private int _lastRefreshConfigurationNotificationStatus;
    private string _lastRefreshStaticWebResourcesNotificationDetails;
    private bool _lastRefreshStaticWebResourcesNotificationDetailsIsNull;
    private int _lastRefreshStaticWebResourcesNotificationStatus;
    private byte[] _macAddress;
    private string _networkAddress;
    private int _notificationPort;
    private string _failoverAddress;
    private int _failoverPort;
    private int _refreshConfigurationVersion;
    private int _refreshStaticWebResourcesVersion;
    private byte[] _timestamp = null;
    private object _accessGatewayPrimaryKey = null;
    /// <summary>
    /// Loaded child list; null until the PolicyGatewayConnectionIpPools getter first runs.
    /// </summary>
    private PolicyGatewayConnectionIpPoolCollection _policyGatewayConnectionIpPools;
    /// <summary>
    /// Holds children added while _policyGatewayConnectionIpPools is still null; emptied into it,
    /// then dropped, by the getter.
    /// </summary>
    private PolicyGatewayConnectionIpPoolCollection _newPolicyGatewayConnectionIpPools;

    public static AccessGatewayImpl Create(Context context, IDataReader reader)
    {
      AccessGatewayImpl newObj = new AccessGatewayImpl(context, reader);
      if (context == null)
        return newObj;
      // The context may hand back an instance it already holds for this key; a null result falls
      // back to the one just read.
      AccessGatewayImpl obj = (AccessGatewayImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private AccessGatewayImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      // DBNull leaves the string null and sets the IsNull flag, so reading the property gives null
      // either way and only the flag shows the column's state.
      if (reader.IsDBNull(1))
        _lastRefreshConfigurationNotificationDetailsIsNull = true;
      else
        _lastRefreshConfigurationNotificationDetails = (string)reader[1];
      _lastRefreshConfigurationNotificationStatus = (int)reader[2];
      if (reader.IsDBNull(3))
        _lastRefreshStaticWebResourcesNotificationDetailsIsNull = true;
      else
        _lastRefreshStaticWebResourcesNotificationDetails = (string)reader[3];
      _lastRefreshStaticWebResourcesNotificationStatus = (int)reader[4];
      _macAddress = (byte[])reader[5];
      _networkAddress = (string)reader[6];
      _notificationPort = (int)reader[7];
      _failoverAddress = (string)reader[8];
      _failoverPort = (int)reader[9];
      _refreshConfigurationVersion = (int)reader[10];
      _refreshStaticWebResourcesVersion = (int)reader[11];
      _timestamp = (byte[])reader[12];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal AccessGatewayImpl(System.Guid ID, int LastRefreshConfigurationNotificationStatus, int LastRefreshStaticWebResourcesNotificationStatus, byte[] MacAddress, string NetworkAddress, int NotificationPort, string FailoverAddress, int FailoverPort, int RefreshConfigurationVersion, int RefreshStaticWebResourcesVersion)
    {
      _id = ID;
      _lastRefreshConfigurationNotificationStatus = LastRefreshConfigurationNotificationStatus;
      _lastRefreshStaticWebResourcesNotificationStatus = LastRefreshStaticWebResourcesNotificationStatus;
      _macAddress = MacAddress;
      _networkAddress = NetworkAddress;
      _notificationPort = NotificationPort;
      _failoverAddress = FailoverAddress;
      _failoverPort = FailoverPort;
      _refreshConfigurationVersion = RefreshConfigurationVersion;
      _refreshStaticWebResourcesVersion = RefreshStaticWebResourcesVersion;
      // Both detail columns start as NULL, since this constructor takes no details.
      _lastRefreshConfigurationNotificationDetailsIsNull = true;
      _lastRefreshStaticWebResourcesNotificationDetailsIsNull = true;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public string LastRefreshConfigurationNotificationDetails
    {
      get { return _lastRefreshConfigurationNotificationDetails; }
      // Any assignment, null included, marks the column as having a value; only the IsNull setter
      // sets it back to NULL.
      set { _lastRefreshConfigurationNotificationDetails = value; _lastRefreshConfigurationNotificationDetailsIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool LastRefreshConfigurationNotificationDetailsIsNull
    {
      get { return _lastRefreshConfigurationNotificationDetailsIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        // The string keeps its old value; only the flag changes, so the details getter may still
        // return text after this.
        _lastRefreshConfigurationNotificationDetailsIsNull = true;
        SetDirty();
      }
    }

    public int LastRefreshConfigurationNotificationStatus
    {
      get { return _lastRefreshConfigurationNotificationStatus; }
      set { _lastRefreshConfigurationNotificationStatus = value; SetDirty(); }
    }

    public string LastRefreshStaticWebResourcesNotificationDetails
    {
      get { return _lastRefreshStaticWebResourcesNotificationDetails; }
      set { _lastRefreshStaticWebResourcesNotificationDetails = value; _lastRefreshStaticWebResourcesNotificationDetailsIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool LastRefreshStaticWebResourcesNotificationDetailsIsNull
    {
      get { return _lastRefreshStaticWebResourcesNotificationDetailsIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _lastRefreshStaticWebResourcesNotificationDetailsIsNull = true;
        SetDirty();
      }
    }

    public int LastRefreshStaticWebResourcesNotificationStatus
    {
      get { return _lastRefreshStaticWebResourcesNotificationStatus; }
      set { _lastRefreshStaticWebResourcesNotificationStatus = value; SetDirty(); }
    }

    public byte[] MacAddress
    {
      get { return _macAddress; }
      set { _macAddress = value; SetDirty(); }
    }

    public string NetworkAddress
    {
      get { return _networkAddress; }
      set { _networkAddress = value; SetDirty(); }
    }

    public int NotificationPort
    {
      get { return _notificationPort; }
      set { _notificationPort = value; SetDirty(); }
    }

    public string FailoverAddress
    {
      get { return _failoverAddress; }
      set { _failoverAddress = value; SetDirty(); }
    }

    public int FailoverPort
    {
      get { return _failoverPort; }
      set { _failoverPort = value; SetDirty(); }
    }

    public int RefreshConfigurationVersion
    {
      get { return _refreshConfigurationVersion; }
      set { _refreshConfigurationVersion = value; SetDirty(); }
    }

    public int RefreshStaticWebResourcesVersion
    {
      get { return _refreshStaticWebResourcesVersion; }
      set { _refreshStaticWebResourcesVersion = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    public PolicyGatewayConnectionIpPoolCollection PolicyGatewayConnectionIpPools
    {
      get
      {
        if (_policyGatewayConnectionIpPools == null)
        {
          // Only a saved entity attached to a context is queried by ID; a new or detached one
          // starts with an empty list.
          if (!IsNew && Context != null)
            _policyGatewayConnectionIpPools = ((Context)Context).PolicyGatewayConnectionIpPool.GetByAccessGatewayID(ID);
          else
            _policyGatewayConnectionIpPools = new PolicyGatewayConnectionIpPoolCollection();
          // Hooked once, when the list is created, so every later Add through the list sets the
          // child's links; rows loaded above were inserted before the hook and are not passed to
          // it.
          _policyGatewayConnectionIpPools.Added += PolicyGatewayConnectionIpPoolAdded;
        }
        // Children queued by AddPolicyGatewayConnectionIpPool move into the real list here, and
        // the handler runs for them a second time; the queue is then cleared so they are not added
        // twice.
        if (_newPolicyGatewayConnectionIpPools != null)
        {
          foreach (IPolicyGatewayConnectionIpPool c in _newPolicyGatewayConnectionIpPools)
            _policyGatewayConnectionIpPools.Add(c);
          _newPolicyGatewayConnectionIpPools = null;
        }
        return _policyGatewayConnectionIpPools;
      }
    }

    public void AddPolicyGatewayConnectionIpPool(IPolicyGatewayConnectionIpPool PolicyGatewayConnectionIpPool)
    {
      // Once the list exists, children go straight into it; before that they are queued, so adding
      // does not run the getter and its context query.
      if (_policyGatewayConnectionIpPools != null)
      {
        _policyGatewayConnectionIpPools.Add(PolicyGatewayConnectionIpPool);
        return;
      }
      if (_newPolicyGatewayConnectionIpPools == null)
      {
        _newPolicyGatewayConnectionIpPools = new PolicyGatewayConnectionIpPoolCollection();
        _newPolicyGatewayConnectionIpPools.Added += PolicyGatewayConnectionIpPoolAdded;
      }
      _newPolicyGatewayConnectionIpPools.Add(PolicyGatewayConnectionIpPool);
    }

    /// <summary>
    /// Copies this ID into the child's AccessGatewayID at the moment of adding; a later change to
    /// ID is not pushed to children already added.
    /// </summary>
    private void PolicyGatewayConnectionIpPoolAdded(PolicyGatewayConnectionIpPoolImpl child)
    {
      child.AccessGatewayID = ID;
      child.AccessGateway = this;
      PropagateContext(this, child);
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // With memoryOnly the field is returned as is, possibly null and without queued children;
      // otherwise the getter runs and may query the context and merge the queue.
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
        // Cached on first read from the ID of that moment; later ID changes do not update it.
        if (_accessGatewayPrimaryKey == null)
          _accessGatewayPrimaryKey = new AccessGatewayPrimaryKeyImpl(this);
        return _accessGatewayPrimaryKey;
      }
    }
  }
}
