/*
 * Declares one EAParameterItem record: a string Item attached to a parameter by EAParameterID,
 * with change-state flags and Delete.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One EAParameterItem record.
    /// </summary>
    public interface IEAParameterItem
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        System.Guid EAParameterID { get; set; }
        string Item { get; set; }
        byte[] Timestamp { get; }
    }
}
