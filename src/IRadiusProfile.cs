/*
 * Contract for a RADIUS profile with balancing, auditing and timeout settings and vendor-specific
 * group attribute fields. It owns a server collection that callers extend through AddRadiusServer.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    public interface IRadiusProfile
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        string Name { get; set; }
        string Description { get; set; }
        bool AuthenticationLoadBalancing { get; set; }
        bool Auditing { get; set; }
        int AuthenticationTimeout { get; set; }
        int ServerTimeout { get; set; }
        string GroupAttributeName { get; set; }
        /// <summary>
        /// GroupSeparator is a free string, with no length limit in this contract.
        /// </summary>
        string GroupSeparator { get; set; }
        int VendorIdentifier { get; set; }
        int VendorSpecifiedType { get; set; }
        byte[] Timestamp { get; }
        /// <summary>
        /// Child servers refer back through IRadiusServer.RadiusProfile and a read-only
        /// RadiusProfileID.
        /// </summary>
        RadiusServerCollection RadiusServers { get; }
        void AddRadiusServer(IRadiusServer RadiusServer);
    }
}
