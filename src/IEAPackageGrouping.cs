/*
 * Declares one EAPackageGrouping record: change-state flags, Delete, a settable Name, and get-only
 * ID and Timestamp.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One EAPackageGrouping record.
    /// </summary>
    public interface IEAPackageGrouping
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        string Name { get; set; }
        byte[] Timestamp { get; }
    }
}
