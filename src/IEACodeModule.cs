/*
 * Declares one EACodeModule record tied to a package by EAPackageID.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One EACodeModule record.
    /// </summary>
    public interface IEACodeModule
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        string IdentifyingUri { get; set; }
        System.Guid EAPackageID { get; set; }
        string ModuleType { get; set; }
        System.Guid ScriptEngineGuid { get; set; }
        byte[] DataHash { get; set; }
        /// <summary>
        /// DataHash has its own null flag, so an absent hash can be stated apart from the array
        /// value.
        /// </summary>
        bool DataHashIsNull { get; set; }
        byte[] Timestamp { get; }
    }
}
