/*
 * Contract for one TCP/IP rule in a resource group, with string Server, AddressType, Mask and Port
 * fields and an int Protocol, plus a read-only group link.
 */
using System;

namespace Obrotro.Msam.AccessObjects 
{
    public interface IPolicyTcpIp
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        string Server { get; set; }
        string AddressType { get; set; }
        string Mask { get; set; }
        /// <summary>
        /// Port is a string here, while Protocol beside it is an int.
        /// </summary>
        string Port { get; set; }
        Guid PolicyTcpIpResourceGroupID { get; }
        int Protocol { get; set; }
        byte[] Timestamp { get; }

        IPolicyTcpIpResourceGroup PolicyTcpIpResourceGroup { get; }
    }
}
