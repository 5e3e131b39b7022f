/*
 * Declares one EAPrerequisiteItem record: an Item string under a prerequisite, with ItemIsNull
 * settable apart from the string value.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One EAPrerequisiteItem record.
    /// </summary>
    public interface IEAPrerequisiteItem
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        System.Guid EAPrerequisiteID { get; set; }
        string Item { get; set; }
        bool ItemIsNull { get; set; }
        byte[] Timestamp { get; }
    }
}
