/*
 * Contract for an IP pool row that belongs to two parents at once, a gateway connection and an
 * access gateway. Both parent IDs and both parent objects are read-only, and the address range is
 * described by StartAddress and NumberOfIps.
 */
using System;

namespace Obrotro.Msam.AccessObjects 
{
    public interface IPolicyGatewayConnectionIpPool
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        Guid PolicyGatewayConnectionID { get; }
        Guid AccessGatewayID { get; }
        string StartAddress { get; set; }
        int NumberOfIps { get; set; }
        string Gateway { get; set; }
        /// <summary>
        /// Companion flag for Gateway, settable on its own.
        /// </summary>
        bool GatewayIsNull { get; set; }
        byte[] Timestamp { get; }
        IAccessGateway AccessGateway { get; }
        IPolicyGatewayConnection PolicyGatewayConnection { get; }

    }
}
