/*
 * Declares one MasterSession record with creation, last-access and expiration times, an int
 * Timeout, Expired and Locked flags, user name and domain, and two optional hashes.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One MasterSession record.
    /// </summary>
    public interface IMasterSession
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        System.DateTime CreationTime { get; set; }
        System.DateTime LastAccessTime { get; set; }
        int Timeout { get; set; }
        System.DateTime ExpirationTime { get; set; }
        bool Expired { get; set; }
        bool Locked { get; set; }
        string UserName { get; set; }
        string Domain { get; set; }
        byte[] SystemDataHash { get; set; }
        /// <summary>
        /// Each hash has its own null flag, settable apart from the array value.
        /// </summary>
        bool SystemDataHashIsNull { get; set; }
        byte[] DynamicDataHash { get; set; }
        bool DynamicDataHashIsNull { get; set; }
        byte[] Timestamp { get; }
    }
}
