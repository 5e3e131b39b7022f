/*
 * Declares one EARule record: a settable Name under the package given by EAPackageID, plus
 * change-state flags and Delete.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One EARule record.
    /// </summary>
    public interface IEARule
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        System.Guid EAPackageID { get; set; }
        string Name { get; set; }
        byte[] Timestamp { get; }
    }
}
