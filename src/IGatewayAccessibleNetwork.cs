/*
 * Declares one GatewayAccessibleNetwork record under a gateway cluster configuration, holding its
 * mask type, network address and net mask as strings, with get-only ID and Timestamp.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One GatewayAccessibleNetwork record.
    /// </summary>
    public interface IGatewayAccessibleNetwork
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        System.Guid GatewayClusterConfigurationID { get; set; }
        string MaskType { get; set; }
        string NetworkAddress { get; set; }
        string NetMask { get; set; }
        byte[] Timestamp { get; }
    }
}
