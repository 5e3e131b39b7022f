/*
 * Declares one GatewayStaticRoute record under a gateway cluster configuration: destination, net
 * mask and gateway as strings, plus an int EthernetInterface, all settable except ID and
 * Timestamp.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One GatewayStaticRoute record.
    /// </summary>
    public interface IGatewayStaticRoute
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        System.Guid GatewayClusterConfigurationID { get; set; }
        string DestinationLanIp { get; set; }
        string NetMask { get; set; }
        string Gateway { get; set; }
        int EthernetInterface { get; set; }
        byte[] Timestamp { get; }
    }
}
