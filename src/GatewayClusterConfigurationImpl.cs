/*
 * Holds one gateway cluster configuration record in memory: switches, syslog, SNMP, DNS and WINS
 * settings, the dynamic route interface, a default logon point ID, the encryption cipher and a
 * timestamp. Objects come either from a data reader row through Create, which lets the context
 * substitute an instance it already tracks, or from the internal constructor as new, dirty
 * records. Every setter marks the entity dirty through DBEntity, and the primary key object is
 * created lazily from the ID. No child collections or parents are reported to DBEntity.
 */
using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one GatewayClusterConfiguration row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class GatewayClusterConfigurationImpl : DBEntity, IGatewayClusterConfiguration
  {
    private System.Guid _id;
    /// <summary>
    /// Columns 1 to 8 of the reader row, in this declaration order.
    /// </summary>
    private bool _dynamicRoutingEnabled;
    private bool _splitTunnelingEnabled;
    private bool _requireSslClientCertificate;
    private bool _internalFailoverEnabled;
    private bool _sendFailoverList;
    private bool _restrictOutboundTraffic;
    private bool _validateSslInternally;
    private bool _udpOptimizationEnabled;
    /// <summary>
    /// Syslog values come from columns 9 to 11.
    /// </summary>
    private string _syslogServer;
    private int _syslogFacilityLevel;
    private int _syslogBroadcastInterval;
    /// <summary>
    /// SNMP values come from columns 12 to 16.
    /// </summary>
    private bool _snmpEnabled;
    private string _snmpLocation;
    private string _snmpContact;
    private string _snmpCommunity;
    private int _snmpPort;
    /// <summary>
    /// Name-resolution strings come from columns 17 to 21.
    /// </summary>
    private string _dnsServer1;
    private string _dnsServer2;
    private string _dnsServer3;
    private string _dnsSuffixes;
    private string _winsServer;
    private bool _dynamicGatewayEnabled;
    private int _dynamicRouteEthernetInterface;
    /// <summary>
    /// Read from column 24; no field in this class has an IsNull companion, so a NULL column cannot
    /// be represented.
    /// </summary>
    private System.Guid _defaultLogonPointID;
    private string _encryptionCipher;
    /// <summary>
    /// Null until the reader constructor fills it from column 26; the in-memory constructor leaves
    /// it null.
    /// </summary>
    private byte[] _timestamp = null;
    /// <summary>
    /// Cache for the PrimaryKey object, filled on first access.
    /// </summary>
    private object _gatewayClusterConfigurationPrimaryKey = null;

    public static GatewayClusterConfigurationImpl Create(Context context, IDataReader reader)
    {
      // The row is always materialized first, even when the context ends up returning another
      // instance.
      GatewayClusterConfigurationImpl newObj = new GatewayClusterConfigurationImpl(context, reader);
      // Without a context nothing is reconciled and the fresh object is returned.
      if (context == null)
        return newObj;
      GatewayClusterConfigurationImpl obj = (GatewayClusterConfigurationImpl)context.ReplaceIfNeeded(newObj);
      // ReplaceIfNeeded may return the tracked instance; null means the new object stands.
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private GatewayClusterConfigurationImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      // Each value is cast directly, so a DBNull in any of columns 0 to 26 throws
      // InvalidCastException, and a column of another type does too.
      _dynamicRoutingEnabled = (bool)reader[1];
      _splitTunnelingEnabled = (bool)reader[2];
      _requireSslClientCertificate = (bool)reader[3];
      _internalFailoverEnabled = (bool)reader[4];
      _sendFailoverList = (bool)reader[5];
      _restrictOutboundTraffic = (bool)reader[6];
      _validateSslInternally = (bool)reader[7];
      _udpOptimizationEnabled = (bool)reader[8];
      // String columns are stored as read, with no trimming or checks.
      _syslogServer = (string)reader[9];
      // Integer columns must come back as Int32 exactly; unboxing a different numeric type such as
      // Int16 or Int64 throws.
      _syslogFacilityLevel = (int)reader[10];
      _syslogBroadcastInterval = (int)reader[11];
      _snmpEnabled = (bool)reader[12];
      _snmpLocation = (string)reader[13];
      _snmpContact = (string)reader[14];
      _snmpCommunity = (string)reader[15];
      _snmpPort = (int)reader[16];
      _dnsServer1 = (string)reader[17];
      _dnsServer2 = (string)reader[18];
      _dnsServer3 = (string)reader[19];
      _dnsSuffixes = (string)reader[20];
      _winsServer = (string)reader[21];
      _dynamicGatewayEnabled = (bool)reader[22];
      _dynamicRouteEthernetInterface = (int)reader[23];
      // Column 24 must be a Guid value; a string representation of a Guid would fail the cast.
      _defaultLogonPointID = (System.Guid)reader[24];
      _encryptionCipher = (string)reader[25];
      // The timestamp is kept as the raw byte array the reader returns.
      _timestamp = (byte[])reader[26];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal GatewayClusterConfigurationImpl(System.Guid ID, bool DynamicRoutingEnabled, bool SplitTunnelingEnabled, bool RequireSslClientCertificate, bool InternalFailoverEnabled, bool SendFailoverList, bool RestrictOutboundTraffic, bool ValidateSslInternally, bool UdpOptimizationEnabled, string SyslogServer, int SyslogFacilityLevel, int SyslogBroadcastInterval, bool SnmpEnabled, string SnmpLocation, string SnmpContact, string SnmpCommunity, int SnmpPort, string DnsServer1, string DnsServer2, string DnsServer3, string DnsSuffixes, string WinsServer, bool DynamicGatewayEnabled, int DynamicRouteEthernetInterface, System.Guid DefaultLogonPointID, string EncryptionCipher)
    {
      // All 26 parameters are copied straight into fields with no validation; null strings are
      // stored as given.
      _id = ID;
      _dynamicRoutingEnabled = DynamicRoutingEnabled;
      _splitTunnelingEnabled = SplitTunnelingEnabled;
      _requireSslClientCertificate = RequireSslClientCertificate;
      _internalFailoverEnabled = InternalFailoverEnabled;
      _sendFailoverList = SendFailoverList;
      _restrictOutboundTraffic = RestrictOutboundTraffic;
      _validateSslInternally = ValidateSslInternally;
      _udpOptimizationEnabled = UdpOptimizationEnabled;
      _syslogServer = SyslogServer;
      _syslogFacilityLevel = SyslogFacilityLevel;
      _syslogBroadcastInterval = SyslogBroadcastInterval;
      _snmpEnabled = SnmpEnabled;
      _snmpLocation = SnmpLocation;
      _snmpContact = SnmpContact;
      _snmpCommunity = SnmpCommunity;
      _snmpPort = SnmpPort;
      _dnsServer1 = DnsServer1;
      _dnsServer2 = DnsServer2;
      _dnsServer3 = DnsServer3;
      _dnsSuffixes = DnsSuffixes;
      _winsServer = WinsServer;
      _dynamicGatewayEnabled = DynamicGatewayEnabled;
      _dynamicRouteEthernetInterface = DynamicRouteEthernetInterface;
      _defaultLogonPointID = DefaultLogonPointID;
      _encryptionCipher = EncryptionCipher;
      // Both flags are set after the fields are copied; Context is left unset for this in-memory
      // object.
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      // Changing ID after PrimaryKey has been read leaves the cached key holding the old ID.
      set { _id = value; SetDirty(); }
    }

    public bool DynamicRoutingEnabled
    {
      get { return _dynamicRoutingEnabled; }
      // This and every other setter calls SetDirty even when the new value equals the old one.
      set { _dynamicRoutingEnabled = value; SetDirty(); }
    }

    public bool SplitTunnelingEnabled
    {
      get { return _splitTunnelingEnabled; }
      set { _splitTunnelingEnabled = value; SetDirty(); }
    }

    public bool RequireSslClientCertificate
    {
      get { return _requireSslClientCertificate; }
      set { _requireSslClientCertificate = value; SetDirty(); }
    }

    public bool InternalFailoverEnabled
    {
      get { return _internalFailoverEnabled; }
      set { _internalFailoverEnabled = value; SetDirty(); }
    }

    public bool SendFailoverList
    {
      get { return _sendFailoverList; }
      set { _sendFailoverList = value; SetDirty(); }
    }

    public bool RestrictOutboundTraffic
    {
      get { return _restrictOutboundTraffic; }
      set { _restrictOutboundTraffic = value; SetDirty(); }
    }

    public bool ValidateSslInternally
    {
      get { return _validateSslInternally; }
      set { _validateSslInternally = value; SetDirty(); }
    }

    public bool UdpOptimizationEnabled
    {
      get { return _udpOptimizationEnabled; }
      set { _udpOptimizationEnabled = value; SetDirty(); }
    }

    public string SyslogServer
    {
      get { return _syslogServer; }
      // Null is accepted and stored; nothing marks it as a database NULL.
      set { _syslogServer = value; SetDirty(); }
    }

    public int SyslogFacilityLevel
    {
      get { return _syslogFacilityLevel; }
      // Any int is accepted; no range is checked.
      set { _syslogFacilityLevel = value; SetDirty(); }
    }

    public int SyslogBroadcastInterval
    {
      get { return _syslogBroadcastInterval; }
      set { _syslogBroadcastInterval = value; SetDirty(); }
    }

    public bool SnmpEnabled
    {
      get { return _snmpEnabled; }
      set { _snmpEnabled = value; SetDirty(); }
    }

    public string SnmpLocation
    {
      get { return _snmpLocation; }
      set { _snmpLocation = value; SetDirty(); }
    }

    public string SnmpContact
    {
      get { return _snmpContact; }
      set { _snmpContact = value; SetDirty(); }
    }

    public string SnmpCommunity
    {
      get { return _snmpCommunity; }
      set { _snmpCommunity = value; SetDirty(); }
    }

    public int SnmpPort
    {
      get { return _snmpPort; }
      // The port is stored as any int without range checks.
      set { _snmpPort = value; SetDirty(); }
    }

    public string DnsServer1
    {
      get { return _dnsServer1; }
      set { _dnsServer1 = value; SetDirty(); }
    }

    public string DnsServer2
    {
      get { return _dnsServer2; }
      set { _dnsServer2 = value; SetDirty(); }
    }

    public string DnsServer3
    {
      get { return _dnsServer3; }
      set { _dnsServer3 = value; SetDirty(); }
    }

    public string DnsSuffixes
    {
      get { return _dnsSuffixes; }
      set { _dnsSuffixes = value; SetDirty(); }
    }

    public string WinsServer
    {
      get { return _winsServer; }
      set { _winsServer = value; SetDirty(); }
    }

    public bool DynamicGatewayEnabled
    {
      get { return _dynamicGatewayEnabled; }
      set { _dynamicGatewayEnabled = value; SetDirty(); }
    }

    public int DynamicRouteEthernetInterface
    {
      get { return _dynamicRouteEthernetInterface; }
      set { _dynamicRouteEthernetInterface = value; SetDirty(); }
    }

    public System.Guid DefaultLogonPointID
    {
      get { return _defaultLogonPointID; }
      // Only the Guid is stored; this class offers no navigation property to the logon point it
      // names.
      set { _defaultLogonPointID = value; SetDirty(); }
    }

    public string EncryptionCipher
    {
      get { return _encryptionCipher; }
      set { _encryptionCipher = value; SetDirty(); }
    }

    public byte[] Timestamp
    {
      // Read-only: only the reader constructor sets the timestamp.
      get { return _timestamp; }
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      // Always reports an empty set of child collections, whatever memoryOnly says.
      return new ICollection[0];
    }

    protected override DBEntity[] GetParents(bool memoryOnly)
    {
      // Likewise reports no parent entities.
      return new DBEntity[0];
    }

    public override object PrimaryKey
    {
      get
      {
        // The key object is built from this entity's ID on first use and reused afterwards.
        if (_gatewayClusterConfigurationPrimaryKey == null)
          _gatewayClusterConfigurationPrimaryKey = new GatewayClusterConfigurationPrimaryKeyImpl(this);
        return _gatewayClusterConfigurationPrimaryKey;
      }
    }
  }
}
