/*
 * Declares one GatewayIcaAccessControl record under a gateway cluster configuration: an IP range
 * given by StartIp and EndIp as strings, with an int Port and an int Protocol.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One GatewayIcaAccessControl record.
    /// </summary>
    public interface IGatewayIcaAccessControl
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        System.Guid GatewayClusterConfigurationID { get; set; }
        string StartIp { get; set; }
        string EndIp { get; set; }
        int Port { get; set; }
        int Protocol { get; set; }
        byte[] Timestamp { get; }
    }
}
