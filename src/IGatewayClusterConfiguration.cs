/*
 * Declares one GatewayClusterConfiguration record: a set of boolean feature switches, syslog,
 * SNMP, DNS and WINS settings, and a default logon point link, all settable except ID and
 * Timestamp.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One GatewayClusterConfiguration record.
    /// </summary>
    public interface IGatewayClusterConfiguration
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        bool DynamicRoutingEnabled { get; set; }
        bool SplitTunnelingEnabled { get; set; }
        bool RequireSslClientCertificate { get; set; }
        bool InternalFailoverEnabled { get; set; }
        bool SendFailoverList { get; set; }
        bool RestrictOutboundTraffic { get; set; }
        bool ValidateSslInternally { get; set; }
        bool UdpOptimizationEnabled { get; set; }
        /// <summary>
        /// Server addresses and names are plain strings and none has an IsNull flag, so this
        /// interface alone doesn't say how absent values are represented.
        /// </summary>
        string SyslogServer { get; set; }
        int SyslogFacilityLevel { get; set; }
        int SyslogBroadcastInterval { get; set; }
        bool SnmpEnabled { get; set; }
        string SnmpLocation { get; set; }
        string SnmpContact { get; set; }
        string SnmpCommunity { get; set; }
        int SnmpPort { get; set; }
        /// <summary>
        /// There are three fixed DNS server slots, not a list, and DnsSuffixes is a single string.
        /// </summary>
        string DnsServer1 { get; set; }
        string DnsServer2 { get; set; }
        string DnsServer3 { get; set; }
        string DnsSuffixes { get; set; }
        string WinsServer { get; set; }
        bool DynamicGatewayEnabled { get; set; }
        int DynamicRouteEthernetInterface { get; set; }
        System.Guid DefaultLogonPointID { get; set; }
        string EncryptionCipher { get; set; }
        byte[] Timestamp { get; }
    }
}
