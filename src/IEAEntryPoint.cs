/*
 * Declares one EAEntryPoint record that refers to its code module by EACodeModuleID and carries a
 * settable Name.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One EAEntryPoint record.
    /// </summary>
    public interface IEAEntryPoint
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        System.Guid EACodeModuleID { get; set; }
        string Name { get; set; }
        byte[] Timestamp { get; }
    }
}
