/*
 * Declares one EAParameter record belonging to a package, with an internal name, a parameter type
 * given as a string, and resource IDs for its display name and description.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One EAParameter record.
    /// </summary>
    public interface IEAParameter
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        System.Guid EAPackageID { get; set; }
        string InternalName { get; set; }
        string ParameterType { get; set; }
        string ExternalNameResourceID { get; set; }
        string DescriptionResourceID { get; set; }
        byte[] Timestamp { get; }
    }
}
