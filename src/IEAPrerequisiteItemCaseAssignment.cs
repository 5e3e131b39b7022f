/*
 * Declares one EAPrerequisiteItemCaseAssignment record, which links a case to a prerequisite item
 * through two settable Guids, with get-only ID and Timestamp.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One EAPrerequisiteItemCaseAssignment record.
    /// </summary>
    public interface IEAPrerequisiteItemCaseAssignment
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        System.Guid EACaseID { get; set; }
        System.Guid EAPrerequisiteItemID { get; set; }
        byte[] Timestamp { get; }
    }
}
