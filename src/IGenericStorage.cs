/*
 * Declares one GenericStorage record with a Name and a byte-array Definition, plus a collection of
 * its data rows.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One GenericStorage record.
    /// </summary>
    public interface IGenericStorage
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        string Name { get; set; }
        byte[] Definition { get; set; }
        byte[] Timestamp { get; }

        GenericStorageDataCollection GenericStorageDatas { get; }
        /// <summary>
        /// Adds a child data row; GenericStorageDatas itself has no setter.
        /// </summary>
        void AddGenericStorageData(IGenericStorageData GenericStorageData);
    }
}
