/*
 * Declares one EAPrerequisiteRuleAssignment record, which links a rule to a prerequisite through
 * two settable Guids, with get-only ID and Timestamp.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One EAPrerequisiteRuleAssignment record.
    /// </summary>
    public interface IEAPrerequisiteRuleAssignment
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        System.Guid EARuleID { get; set; }
        System.Guid EAPrerequisiteID { get; set; }
        byte[] Timestamp { get; }
    }
}
