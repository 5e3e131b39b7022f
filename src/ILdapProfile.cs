/*
 * Declares one LdapProfile record: name, description, server address and port, the bind and base
 * DNs, the login-name and group attributes, and a UseSsl flag.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One LdapProfile record.
    /// </summary>
    public interface ILdapProfile
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        string Name { get; set; }
        string Description { get; set; }
        string IpAddress { get; set; }
        /// <summary>
        /// Port is a plain int; nothing here limits its range.
        /// </summary>
        int Port { get; set; }
        string AdministratorBindDN { get; set; }
        string BaseDN { get; set; }
        string ServerLoginNameAttribute { get; set; }
        string LdapGroupAttribute { get; set; }
        bool UseSsl { get; set; }
        byte[] Timestamp { get; }
    }
}
