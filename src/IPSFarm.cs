/*
 * Contract for a farm record with connection, load-balancing and secure-gateway settings. It also
 * owns six child collections. Five of them come with an Add method that takes the matching child
 * interface. The farm's ID and Timestamp can only be read.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    public interface IPSFarm
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        string Name { get; set; }
        int Port { get; set; }
        bool ListInMenu { get; set; }
        bool LoadBalancing { get; set; }
        int BypassInterval { get; set; }
        bool UseSecureGateway { get; set; }
        string SGServerName { get; set; }
        /// <summary>
        /// Companion flags for SGServerName and SGPort; each is settable on its own, apart from the
        /// value it accompanies.
        /// </summary>
        bool SGServerNameIsNull { get; set; }
        int SGPort { get; set; }
        bool SGPortIsNull { get; set; }
        bool SGUseAltAddressForPSServer { get; set; }
        bool SecureCommunication { get; set; }
        /// <summary>
        /// Stored as a string, not a Guid, unlike the Guid-typed links on other records.
        /// </summary>
        string WIUrlResourceGroupId { get; set; }

        byte[] Timestamp { get; }
        
        /// <summary>
        /// Each collection getter here sits next to an Add method taking the child interface, and
        /// children point back through a read-only PSFarm property.
        /// </summary>
        AccessPointPSFarmCollection AccessPointPSFarms { get; }
        void AddAccessPointPSFarm(IAccessPointPSFarm AccessPointPSFarm);

        PSAddressModeCollection PSAddressModes { get; }
        void AddPSAddressMode(IPSAddressMode PSAddressMode);

        PSFarmAddressTranslationCollection PSFarmAddressTranslations { get; }
        void AddPSFarmAddressTranslation(IPSFarmAddressTranslation PSFarmAddressTranslation);

        PSServerCollection PSServers { get; }
        void AddPSServer(IPSServer PSServer);

        SecureTicketAuthorityCollection SecureTicketAuthorities { get; }
        void AddSecureTicketAuthorities(ISecureTicketAuthority SecureTicketAuthority);

        /// <summary>
        /// AccessPoints has no Add method, so this interface gives callers no way to append to it.
        /// </summary>
        AccessPointCollection AccessPoints { get; }


    }
}
