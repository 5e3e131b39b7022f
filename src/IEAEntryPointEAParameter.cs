/*
 * Declares one EAEntryPointEAParameter record, which pairs an entry point with a parameter through
 * two settable Guid fields.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One EAEntryPointEAParameter record.
    /// </summary>
    public interface IEAEntryPointEAParameter
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        System.Guid EAEntryPointID { get; set; }
        System.Guid EAParameterID { get; set; }
        byte[] Timestamp { get; }
    }
}
