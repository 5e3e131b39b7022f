/*
 * Declares one EAParameterAssignment record that binds a parameter within a case.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One EAParameterAssignment record.
    /// </summary>
    public interface IEAParameterAssignment
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        System.Guid EACaseID { get; set; }
        System.Guid EAParameterID { get; set; }
        string Value { get; set; }
        /// <summary>
        /// Value and each of the two optional Guid links carry their own settable IsNull flag,
        /// since the Guid fields can't hold null themselves.
        /// </summary>
        bool ValueIsNull { get; set; }
        System.Guid EAPackageOutputID { get; set; }
        bool EAPackageOutputIDIsNull { get; set; }
        System.Guid EARuleID { get; set; }
        bool EARuleIDIsNull { get; set; }
        byte[] Timestamp { get; }
    }
}
