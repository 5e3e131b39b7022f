/*
 * Contract for a gateway connection policy with a Priority, several boolean session switches, a
 * DesktopSharing string and a settable expression header link. It also exposes IP pools as a child
 * collection that callers add to one at a time.
 */
using System;

namespace Obrotro.Msam.AccessObjects 
{
    public interface IPolicyGatewayConnection
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        string Name { get; set; }
        string Description { get; set; }
        /// <summary>
        /// Companion flag for Description, settable on its own.
        /// </summary>
        bool DescriptionIsNull { get; set; }
        int Priority { get; set; }
        bool LaunchVpnClient { get; set; }
        bool SplitDnsEnabled { get; set; }
        bool ForceRelogonOnStandby { get; set; }
        bool ForceRelogonOnNetInterrupt { get; set; }
        bool ExecuteLogonScripts { get; set; }
        string DesktopSharing { get; set; }
        /// <summary>
        /// Settable Guid link, unlike the read-only ID.
        /// </summary>
        Guid ContinuousScanExpressionHeaderID { get; set; }

        byte[] Timestamp { get; }

        PolicyGatewayConnectionIpPoolCollection PolicyGatewayConnectionIpPools { get; }
        void AddPolicyGatewayConnectionIpPool(IPolicyGatewayConnectionIpPool PolicyGatewayConnectionIpPool);
    }
}
