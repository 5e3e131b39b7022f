/*
 * Declares one GatewayStaServer record under a gateway cluster configuration, with server name,
 * port, IsSecure flag, path and StaID, all settable except ID and Timestamp.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One GatewayStaServer record.
    /// </summary>
    public interface IGatewayStaServer
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        System.Guid GatewayClusterConfigurationID { get; set; }
        string Server { get; set; }
        int Port { get; set; }
        bool IsSecure { get; set; }
        string Path { get; set; }
        string StaID { get; set; }
        byte[] Timestamp { get; }
    }
}
