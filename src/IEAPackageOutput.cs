/*
 * Declares one EAPackageOutput record belonging to a package, with its internal name, type,
 * default value and resource IDs.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One EAPackageOutput record.
    /// </summary>
    public interface IEAPackageOutput
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        System.Guid EAPackageID { get; set; }
        string InternalName { get; set; }
        string OutputType { get; set; }
        /// <summary>
        /// Position is a plain settable int; nothing here limits its range or requires it to be
        /// unique.
        /// </summary>
        int Position { get; set; }
        string DefaultValue { get; set; }
        string ExternalNameResourceID { get; set; }
        string DescriptionResourceID { get; set; }
        byte[] Timestamp { get; }
    }
}
