/*
 * Declares one EAPrerequisite record with an internal name and resource IDs.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One EAPrerequisite record.
    /// </summary>
    public interface IEAPrerequisite
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        string InternalName { get; set; }
        System.Guid EAEntryPointID { get; set; }
        /// <summary>
        /// Each of the three Guid links has its own null flag, so any of them can be marked absent
        /// independently.
        /// </summary>
        bool EAEntryPointIDIsNull { get; set; }
        System.Guid EARuleID { get; set; }
        bool EARuleIDIsNull { get; set; }
        System.Guid EAPackageOutputID { get; set; }
        bool EAPackageOutputIDIsNull { get; set; }
        string ExternalNameResourceID { get; set; }
        string DescriptionResourceID { get; set; }
        byte[] Timestamp { get; }
    }
}
