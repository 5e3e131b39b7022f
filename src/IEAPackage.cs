/*
 * Declares one EAPackage record with a four-part version and resource IDs for its name and
 * description.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One EAPackage record.
    /// </summary>
    public interface IEAPackage
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        System.Guid EAPackageGroupingID { get; set; }
        /// <summary>
        /// A Guid can't be null, so whether the grouping link is absent is carried by this separate
        /// flag.
        /// </summary>
        bool EAPackageGroupingIDIsNull { get; set; }
        string IdentifyingUri { get; set; }
        int VersionMajor { get; set; }
        int VersionMinor { get; set; }
        int VersionBuild { get; set; }
        int VersionRevision { get; set; }
        string ExternalNameResourceID { get; set; }
        string DescriptionResourceID { get; set; }
        byte[] Timestamp { get; }
    }
}
