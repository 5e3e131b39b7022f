/*
 * Holds one RADIUS profile row, read by column position from a data reader or built in memory as
 * new, and every property set marks it dirty. Its RADIUS servers load lazily through the context
 * on the first read of RadiusServers. Servers added before that sit in a pending collection and
 * move over on the next read. Each server taken by either collection gets this profile's ID and
 * reference, and shares its context, through RadiusServerAdded.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one RadiusProfile row, with change tracking inherited from DBEntity.
  /// </summary>
  [ChildType(typeof(RadiusServerImpl))]
  internal class RadiusProfileImpl : DBEntity, IRadiusProfile
  {
    private System.Guid _id;
    private string _name;
    private string _description;
    private bool _authenticationLoadBalancing;
    private bool _auditing;
    private int _authenticationTimeout;
    private int _serverTimeout;
    private string _groupAttributeName;
    private string _groupSeparator;
    private int _vendorIdentifier;
    private int _vendorSpecifiedType;
    private byte[] _timestamp = null;
    /// <summary>
    /// Created on the first PrimaryKey read and cached, so it keeps the ID that was current at that
    /// time.
    /// </summary>
    private object _radiusProfilePrimaryKey = null;
    private RadiusServerCollection _radiusServers;
    /// <summary>
    /// Buffers servers that are added while _radiusServers is still unloaded.
    /// </summary>
    private RadiusServerCollection _newRadiusServers;

    public static RadiusProfileImpl Create(Context context, IDataReader reader)
    {
      RadiusProfileImpl newObj = new RadiusProfileImpl(context, reader);
      if (context == null)
        return newObj;
      // ReplaceIfNeeded may return an instance the context already holds; when it returns null,
      // the newly read object is used.
      RadiusProfileImpl obj = (RadiusProfileImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private RadiusProfileImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _name = (string)reader[1];
      // No column is checked for DBNull, so each must hold a value or its cast throws
      // InvalidCastException.
      _description = (string)reader[2];
      _authenticationLoadBalancing = (bool)reader[3];
      _auditing = (bool)reader[4];
      _authenticationTimeout = (int)reader[5];
      _serverTimeout = (int)reader[6];
      _groupAttributeName = (string)reader[7];
      _groupSeparator = (string)reader[8];
      _vendorIdentifier = (int)reader[9];
      _vendorSpecifiedType = (int)reader[10];
      // This is the last column; profiles built by the other constructor leave the timestamp null.
      _timestamp = (byte[])reader[11];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal RadiusProfileImpl(System.Guid ID, string Name, string Description, bool AuthenticationLoadBalancing, bool Auditing, int AuthenticationTimeout, int ServerTimeout, string GroupAttributeName, string GroupSeparator, int VendorIdentifier, int VendorSpecifiedType)
    {
      _id = ID;
      _name = Name;
      _description = Description;
      _authenticationLoadBalancing = AuthenticationLoadBalancing;
      _auditing = Auditing;
      _authenticationTimeout = AuthenticationTimeout;
      _serverTimeout = ServerTimeout;
      _groupAttributeName = GroupAttributeName;
      _groupSeparator = GroupSeparator;
      _vendorIdentifier = VendorIdentifier;
      _vendorSpecifiedType = VendorSpecifiedType;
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
      set { _description = value; SetDirty(); }
    }

    public bool AuthenticationLoadBalancing
    {
      get { return _authenticationLoadBalancing; }
      set { _authenticationLoadBalancing = value; SetDirty(); }
    }

    public bool Auditing
    {
      get { return _auditing; }
      set { _auditing = value; SetDirty(); }
    }

    public int AuthenticationTimeout
    {
      get { return _authenticationTimeout; }
      set { _authenticationTimeout = value; SetDirty(); }
    }

    public int ServerTimeout
    {
      get { return _serverTimeout; }
      set { _serverTimeout = value; SetDirty(); }
    }

    public string GroupAttributeName
    {
      get { return _groupAttributeName; }
      set { _groupAttributeName = value; SetDirty(); }
    }

    public string GroupSeparator
    {
      get { return _groupSeparator; }
      set { _groupSeparator = value; SetDirty(); }
    }

    public int VendorIdentifier
    {
      get { return _vendorIdentifier; }
      set { _vendorIdentifier = value; SetDirty(); }
    }

    public int VendorSpecifiedType
    {
      get { return _vendorSpecifiedType; }
      set { _vendorSpecifiedType = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    public RadiusServerCollection RadiusServers
    {
      get
      {
        if (_radiusServers == null)
        {
          // Only a stored profile that has a context is queried; otherwise the collection starts
          // empty.
          if (!IsNew && Context != null)
            _radiusServers = ((Context)Context).RadiusServer.GetByRadiusProfileID(ID);
          else
            _radiusServers = new RadiusServerCollection();
          // Subscribed before the pending merge below, so merged servers are wired to this profile
          // too.
          _radiusServers.Added += RadiusServerAdded;
        }
        if (_newRadiusServers != null)
        {
          // Moving pending servers raises Added again on this collection, which sets the same
          // parent link a second time.
          foreach (IRadiusServer c in _newRadiusServers)
            _radiusServers.Add(c);
          // Cleared so the next read does not add the same servers twice.
          _newRadiusServers = null;
        }
        return _radiusServers;
      }
    }

    public void AddRadiusServer(IRadiusServer RadiusServer)
    {
      // Once the collection is loaded, servers go in directly. Before that, buffering avoids
      // running a query just to add one.
      if (_radiusServers != null)
      {
        _radiusServers.Add(RadiusServer);
        return;
      }
      if (_newRadiusServers == null)
      {
        _newRadiusServers = new RadiusServerCollection();
        // The pending collection is wired too, so a server gets its parent link as soon as it is
        // added.
        _newRadiusServers.Added += RadiusServerAdded;
      }
      _newRadiusServers.Add(RadiusServer);
    }

    private void RadiusServerAdded(RadiusServerImpl child)
    {
      // Example: adding a server to a profile whose ID is G sets the server's RadiusProfileID to G
      // and its RadiusProfile to this object, so the server's own getter has no need to query.
      child.RadiusProfileID = ID;
      child.RadiusProfile = this;
      PropagateContext(this, child);
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // With memoryOnly no query runs. The entry is null if RadiusServers was never read, and
      // pending servers are left out.
      if (memoryOnly)
        return new ICollection[] { _radiusServers };
      return new ICollection[] { RadiusServers };
    }

    protected override DBEntity[] GetParents(bool memoryOnly)
    {
      return new DBEntity[0];
    }

    public override object PrimaryKey
    {
      get
      {
        if (_radiusProfilePrimaryKey == null)
          _radiusProfilePrimaryKey = new RadiusProfilePrimaryKeyImpl(this);
        return _radiusProfilePrimaryKey;
      }
    }
  }
}
