/*
 * Represents one PSFarm record with its settings columns, two of which, the secure gateway server
 * name and port, can be null and carry separate IsNull flags. Five child collections follow one
 * pattern: access-point links, address modes, address translations, servers and ticket
 * authorities. Each loads lazily from the context for a saved farm and buffers children added
 * before that load in a second collection. Every add goes through a handler that stamps the child
 * with this farm's ID and parent reference and calls PropagateContext. AccessPoints is a separate
 * read-only lookup with no buffer or handler.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one PSFarm row, with change tracking inherited from DBEntity.
  /// </summary>
  [ChildType(typeof(AccessPointPSFarmImpl))]
  [ChildType(typeof(PSAddressModeImpl))]
  [ChildType(typeof(PSFarmAddressTranslationImpl))]
  [ChildType(typeof(PSServerImpl))]
  [ChildType(typeof(SecureTicketAuthorityImpl))]
  internal class PSFarmImpl : DBEntity, IPSFarm
  {
    private System.Guid _id;
    private string _name;
    private int _port;
    private bool _listInMenu;
    private bool _loadBalancing;
    private int _bypassInterval;
    private bool _useSecureGateway;
    private string _sgServerName;
    /// <summary>
    /// The two IsNull flags hold the null state of the nullable columns; the value fields keep
    /// their last content while flagged.
    /// </summary>
    private bool _sgServerNameIsNull;
    private int _sgPort;
    private bool _sgPortIsNull;
    private bool _sgUseAltAddressForPSServer;
    private bool _secureCommunication;
    private string _wiUrlResourceGroupId;
    private byte[] _timestamp = null;
    /// <summary>
    /// Cached key object, built on the first read of PrimaryKey.
    /// </summary>
    private object _psFarmPrimaryKey = null;
    private AccessPointPSFarmCollection _accessPointPSFarms;
    /// <summary>
    /// Each _new field buffers children added before the matching collection was first read, and
    /// becomes null once they are moved.
    /// </summary>
    private AccessPointPSFarmCollection _newAccessPointPSFarms;
    private PSAddressModeCollection _psAddressModes;
    private PSAddressModeCollection _newPSAddressModes;
    private PSFarmAddressTranslationCollection _psFarmAddressTranslations;
    private PSFarmAddressTranslationCollection _newPSFarmAddressTranslations;
    private PSServerCollection _psServers;
    private PSServerCollection _newPSServers;
    private SecureTicketAuthorityCollection _secureTicketAuthorities;
    private SecureTicketAuthorityCollection _newSecureTicketAuthorities;
    /// <summary>
    /// Filled only by the AccessPoints getter; no add method feeds it.
    /// </summary>
    private AccessPointCollection _accessPoints;

    public static PSFarmImpl Create(Context context, IDataReader reader)
    {
      PSFarmImpl newObj = new PSFarmImpl(context, reader);
      if (context == null)
        return newObj;
      // The context may return another instance to use in place of the new one; a null answer
      // keeps the freshly built object.
      PSFarmImpl obj = (PSFarmImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private PSFarmImpl(Context context, IDataReader reader)
    {
      // Thirteen columns are read by ordinal, and only columns 7 and 8 are checked for null; a
      // null in any other column throws InvalidCastException on its cast. Neither SetNew nor
      // SetDirty is called here.
      Context = context;
      _id = (System.Guid)reader[0];
      _name = (string)reader[1];
      // Unboxing needs a boxed Int32, so the port, bypass interval and gateway port columns must
      // come back as int and not as another numeric type.
      _port = (int)reader[2];
      _listInMenu = (bool)reader[3];
      _loadBalancing = (bool)reader[4];
      _bypassInterval = (int)reader[5];
      _useSecureGateway = (bool)reader[6];
      if (reader.IsDBNull(7))
        _sgServerNameIsNull = true;
      else
        _sgServerName = (string)reader[7];
      // When column 8 is null, _sgPort keeps its default of 0, so SGPort returns 0 while
      // SGPortIsNull is true.
      if (reader.IsDBNull(8))
        _sgPortIsNull = true;
      else
        _sgPort = (int)reader[8];
      _sgUseAltAddressForPSServer = (bool)reader[9];
      _secureCommunication = (bool)reader[10];
      _wiUrlResourceGroupId = (string)reader[11];
      _timestamp = (byte[])reader[12];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal PSFarmImpl(System.Guid ID, string Name, int Port, bool ListInMenu, bool LoadBalancing, int BypassInterval, bool UseSecureGateway, bool SGUseAltAddressForPSServer, bool SecureCommunication, string WIUrlResourceGroupId)
    {
      _id = ID;
      _name = Name;
      _port = Port;
      _listInMenu = ListInMenu;
      _loadBalancing = LoadBalancing;
      _bypassInterval = BypassInterval;
      _useSecureGateway = UseSecureGateway;
      _sgUseAltAddressForPSServer = SGUseAltAddressForPSServer;
      _secureCommunication = SecureCommunication;
      _wiUrlResourceGroupId = WIUrlResourceGroupId;
      // Server name and port are not parameters, so a new farm starts with both flagged null.
      _sgServerNameIsNull = true;
      _sgPortIsNull = true;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      // Every setter calls SetDirty, even for an unchanged value. A new ID reaches children added
      // afterwards, but not those already stamped.
      set { _id = value; SetDirty(); }
    }

    public string Name
    {
      get { return _name; }
      set { _name = value; SetDirty(); }
    }

    public int Port
    {
      get { return _port; }
      set { _port = value; SetDirty(); }
    }

    public bool ListInMenu
    {
      get { return _listInMenu; }
      set { _listInMenu = value; SetDirty(); }
    }

    public bool LoadBalancing
    {
      get { return _loadBalancing; }
      set { _loadBalancing = value; SetDirty(); }
    }

    public int BypassInterval
    {
      get { return _bypassInterval; }
      set { _bypassInterval = value; SetDirty(); }
    }

    public bool UseSecureGateway
    {
      get { return _useSecureGateway; }
      set { _useSecureGateway = value; SetDirty(); }
    }

    public string SGServerName
    {
      get { return _sgServerName; }
      // Any assignment clears the null flag, including an assignment of a null string.
      set { _sgServerName = value; _sgServerNameIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool SGServerNameIsNull
    {
      get { return _sgServerNameIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        // The old _sgServerName string is kept, so read the flag before the value.
        _sgServerNameIsNull = true;
        SetDirty();
      }
    }

    public int SGPort
    {
      get { return _sgPort; }
      // For example, assigning 443 stores it and clears SGPortIsNull; setting SGPortIsNull to true
      // afterwards leaves SGPort at 443 but marks the column null.
      set { _sgPort = value; _sgPortIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool SGPortIsNull
    {
      get { return _sgPortIsNull; }
      set
      {
        // False is rejected because clearing the flag needs a value, and assigning SGPort supplies
        // one.
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _sgPortIsNull = true;
        SetDirty();
      }
    }

    public bool SGUseAltAddressForPSServer
    {
      get { return _sgUseAltAddressForPSServer; }
      set { _sgUseAltAddressForPSServer = value; SetDirty(); }
    }

    public bool SecureCommunication
    {
      get { return _secureCommunication; }
      set { _secureCommunication = value; SetDirty(); }
    }

    public string WIUrlResourceGroupId
    {
      get { return _wiUrlResourceGroupId; }
      set { _wiUrlResourceGroupId = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    public AccessPointPSFarmCollection AccessPointPSFarms
    {
      get
      {
        if (_accessPointPSFarms == null)
        {
          // A saved farm with a context queries its links by ID. A new farm, or one without a
          // context, starts empty because nothing is stored yet.
          if (!IsNew && Context != null)
            _accessPointPSFarms = ((Context)Context).AccessPointPSFarm.GetByPSFarmID(ID);
          else
            _accessPointPSFarms = new AccessPointPSFarmCollection();
          // The handler is attached after the query, so loaded children do not pass through
          // AccessPointPSFarmAdded.
          _accessPointPSFarms.Added += AccessPointPSFarmAdded;
        }
        if (_newAccessPointPSFarms != null)
        {
          // Buffered children are added again, which fires the handler a second time and reassigns
          // the current farm ID and parent.
          foreach (IAccessPointPSFarm c in _newAccessPointPSFarms)
            _accessPointPSFarms.Add(c);
          _newAccessPointPSFarms = null;
        }
        return _accessPointPSFarms;
      }
    }

    public void AddAccessPointPSFarm(IAccessPointPSFarm AccessPointPSFarm)
    {
      // With the collection already loaded, the child goes straight in; otherwise it is buffered,
      // so adding does not trigger a database read.
      if (_accessPointPSFarms != null)
      {
        _accessPointPSFarms.Add(AccessPointPSFarm);
        return;
      }
      if (_newAccessPointPSFarms == null)
      {
        _newAccessPointPSFarms = new AccessPointPSFarmCollection();
        // The handler is attached to the buffer too, so the child receives its farm ID at once.
        _newAccessPointPSFarms.Added += AccessPointPSFarmAdded;
      }
      _newAccessPointPSFarms.Add(AccessPointPSFarm);
    }

    private void AccessPointPSFarmAdded(AccessPointPSFarmImpl child)
    {
      // The farm's ID is copied at this moment; changing it later does not update children already
      // stamped.
      child.PSFarmID = ID;
      child.PSFarm = this;
      PropagateContext(this, child);
    }

    public PSAddressModeCollection PSAddressModes
    {
      get
      {
        if (_psAddressModes == null)
        {
          // Same load rule as AccessPointPSFarms: the query runs only for a saved farm with a
          // context.
          if (!IsNew && Context != null)
            _psAddressModes = ((Context)Context).PSAddressMode.GetByPSFarmID(ID);
          else
            _psAddressModes = new PSAddressModeCollection();
          _psAddressModes.Added += PSAddressModeAdded;
        }
        if (_newPSAddressModes != null)
        {
          // Moving the buffer fires PSAddressModeAdded again for each child.
          foreach (IPSAddressMode c in _newPSAddressModes)
            _psAddressModes.Add(c);
          _newPSAddressModes = null;
        }
        return _psAddressModes;
      }
    }

    public void AddPSAddressMode(IPSAddressMode PSAddressMode)
    {
      // A loaded collection takes the child directly; otherwise it waits in the buffer without any
      // database read.
      if (_psAddressModes != null)
      {
        _psAddressModes.Add(PSAddressMode);
        return;
      }
      if (_newPSAddressModes == null)
      {
        _newPSAddressModes = new PSAddressModeCollection();
        _newPSAddressModes.Added += PSAddressModeAdded;
      }
      _newPSAddressModes.Add(PSAddressMode);
    }

    private void PSAddressModeAdded(PSAddressModeImpl child)
    {
      // Stamps the address mode with the current farm ID and this farm as parent.
      child.PSFarmID = ID;
      child.PSFarm = this;
      PropagateContext(this, child);
    }

    public PSFarmAddressTranslationCollection PSFarmAddressTranslations
    {
      get
      {
        if (_psFarmAddressTranslations == null)
        {
          // Queries only for a saved farm with a context; otherwise the collection starts empty.
          if (!IsNew && Context != null)
            _psFarmAddressTranslations = ((Context)Context).PSFarmAddressTranslation.GetByPSFarmID(ID);
          else
            _psFarmAddressTranslations = new PSFarmAddressTranslationCollection();
          _psFarmAddressTranslations.Added += PSFarmAddressTranslationAdded;
        }
        if (_newPSFarmAddressTranslations != null)
        {
          // Each buffered translation is added again, rerunning PSFarmAddressTranslationAdded.
          foreach (IPSFarmAddressTranslation c in _newPSFarmAddressTranslations)
            _psFarmAddressTranslations.Add(c);
          _newPSFarmAddressTranslations = null;
        }
        return _psFarmAddressTranslations;
      }
    }

    public void AddPSFarmAddressTranslation(IPSFarmAddressTranslation PSFarmAddressTranslation)
    {
      if (_psFarmAddressTranslations != null)
      {
        _psFarmAddressTranslations.Add(PSFarmAddressTranslation);
        return;
      }
      if (_newPSFarmAddressTranslations == null)
      {
        _newPSFarmAddressTranslations = new PSFarmAddressTranslationCollection();
        // Hooking the buffer stamps the translation as soon as it is added.
        _newPSFarmAddressTranslations.Added += PSFarmAddressTranslationAdded;
      }
      _newPSFarmAddressTranslations.Add(PSFarmAddressTranslation);
    }

    private void PSFarmAddressTranslationAdded(PSFarmAddressTranslationImpl child)
    {
      // The farm ID is copied now, so a later ID change does not reach this translation.
      child.PSFarmID = ID;
      child.PSFarm = this;
      PropagateContext(this, child);
    }

    public PSServerCollection PSServers
    {
      get
      {
        if (_psServers == null)
        {
          // Loads servers by farm ID only for a saved farm with a context.
          if (!IsNew && Context != null)
            _psServers = ((Context)Context).PSServer.GetByPSFarmID(ID);
          else
            _psServers = new PSServerCollection();
          _psServers.Added += PSServerAdded;
        }
        if (_newPSServers != null)
        {
          // Moving the buffer reruns PSServerAdded for each server.
          foreach (IPSServer c in _newPSServers)
            _psServers.Add(c);
          _newPSServers = null;
        }
        return _psServers;
      }
    }

    public void AddPSServer(IPSServer PSServer)
    {
      if (_psServers != null)
      {
        _psServers.Add(PSServer);
        return;
      }
      if (_newPSServers == null)
      {
        _newPSServers = new PSServerCollection();
        // Hooking the buffer gives each buffered server its farm ID immediately.
        _newPSServers.Added += PSServerAdded;
      }
      _newPSServers.Add(PSServer);
    }

    private void PSServerAdded(PSServerImpl child)
    {
      child.PSFarmID = ID;
      child.PSFarm = this;
      PropagateContext(this, child);
    }

    public SecureTicketAuthorityCollection SecureTicketAuthorities
    {
      get
      {
        if (_secureTicketAuthorities == null)
        {
          // Loads ticket authorities by farm ID only for a saved farm with a context.
          if (!IsNew && Context != null)
            _secureTicketAuthorities = ((Context)Context).SecureTicketAuthority.GetByPSFarmID(ID);
          else
            _secureTicketAuthorities = new SecureTicketAuthorityCollection();
          _secureTicketAuthorities.Added += SecureTicketAuthorityAdded;
        }
        if (_newSecureTicketAuthorities != null)
        {
          // Moving the buffer reruns SecureTicketAuthorityAdded for each entry.
          foreach (ISecureTicketAuthority c in _newSecureTicketAuthorities)
            _secureTicketAuthorities.Add(c);
          _newSecureTicketAuthorities = null;
        }
        return _secureTicketAuthorities;
      }
    }

    public void AddSecureTicketAuthorities(ISecureTicketAuthority SecureTicketAuthority)
    {
      // A loaded collection takes the entry directly; otherwise it is buffered without any
      // database read.
      if (_secureTicketAuthorities != null)
      {
        _secureTicketAuthorities.Add(SecureTicketAuthority);
        return;
      }
      if (_newSecureTicketAuthorities == null)
      {
        _newSecureTicketAuthorities = new SecureTicketAuthorityCollection();
        _newSecureTicketAuthorities.Added += SecureTicketAuthorityAdded;
      }
      _newSecureTicketAuthorities.Add(SecureTicketAuthority);
    }

    private void SecureTicketAuthorityAdded(SecureTicketAuthorityImpl child)
    {
      child.PSFarmID = ID;
      child.PSFarm = this;
      PropagateContext(this, child);
    }

    public AccessPointCollection AccessPoints
    {
      get
      {
        // Unlike the child collections, nothing is created without a context, so this returns null
        // then. The result gets no Added handler, and it is looked up by the farm's ID.
        if (_accessPoints == null && Context != null)
          _accessPoints = ((Context)Context).AccessPoint.GetByPSFarmPrimaryKey(ID);
        return _accessPoints;
      }
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // Memory-only returns the fields as they are, any of which may be null if never read, and
      // leaves out buffered children; otherwise each property loads and flushes first. Both arrays
      // list the five collections in the order of the ChildType attributes, and AccessPoints is in
      // neither.
      if (memoryOnly)
        return new ICollection[] { _accessPointPSFarms, _psAddressModes, _psFarmAddressTranslations, _psServers, _secureTicketAuthorities };
      return new ICollection[] { AccessPointPSFarms, PSAddressModes, PSFarmAddressTranslations, PSServers, SecureTicketAuthorities };
    }

    protected override DBEntity[] GetParents(bool memoryOnly)
    {
      // The farm reports no parent entities.
      return new DBEntity[0];
    }

    public override object PrimaryKey
    {
      get
      {
        // The key copies ID when first built, so a later ID change is not reflected in it.
        if (_psFarmPrimaryKey == null)
          _psFarmPrimaryKey = new PSFarmPrimaryKeyImpl(this);
        return _psFarmPrimaryKey;
      }
    }
  }
}
