/*
 * Declares one EACase record: change-state flags, Delete, a settable EARuleID and Name, and
 * get-only ID and Timestamp.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One EACase record.
    /// </summary>
    public interface IEACase
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        System.Guid EARuleID { get; set; }
        string Name { get; set; }
        byte[] Timestamp { get; }
    }
}
