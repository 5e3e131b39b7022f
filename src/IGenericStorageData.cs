/*
 * Declares one GenericStorageData record: a Tag and byte-array Values under a storage record.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One GenericStorageData record.
    /// </summary>
    public interface IGenericStorageData
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        /// <summary>
        /// Get-only here, so the parent link can't be changed through this interface.
        /// </summary>
        System.Guid GenericStorageID { get; }
        string Tag { get; set; }
        byte[] Values { get; set; }
        byte[] Timestamp { get; }

        IGenericStorage GenericStorage { get; }
    }
}
