/*
 * Contract for a named TCP/IP resource group with an int TcpIpType and a description with its own
 * null flag. Its rules are read through PolicyTcpIps and added through AddPolicyTcpIp.
 */
using System;

namespace Obrotro.Msam.AccessObjects 
{
    public interface IPolicyTcpIpResourceGroup
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        string Name { get; set; }
        int TcpIpType { get; set; }
        string Description { get; set; }
        bool DescriptionIsNull { get; set; }
        byte[] Timestamp { get; }

        PolicyTcpIpCollection PolicyTcpIps { get; }
        void AddPolicyTcpIp(IPolicyTcpIp PolicyTcpIp);
    }
}
