/*
 * Declares one EAPackageOutputItem record: a string Item attached to an output by
 * EAPackageOutputID, plus change-state flags and Delete.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One EAPackageOutputItem record.
    /// </summary>
    public interface IEAPackageOutputItem
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        System.Guid EAPackageOutputID { get; set; }
        string Item { get; set; }
        byte[] Timestamp { get; }
    }
}
