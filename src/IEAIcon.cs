/*
 * Declares one EAIcon record for a package, with size, colour depth and an optional DataHash whose
 * nullness is set through DataHashIsNull.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One EAIcon record.
    /// </summary>
    public interface IEAIcon
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        System.Guid EAPackageID { get; set; }
        int WidthHeight { get; set; }
        int ColorDepth { get; set; }
        byte[] DataHash { get; set; }
        bool DataHashIsNull { get; set; }
        byte[] Timestamp { get; }
    }
}
