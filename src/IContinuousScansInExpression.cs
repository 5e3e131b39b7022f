/*
 * Declares one ContinuousScansInExpression record: change-state flags, Delete, a settable
 * RefCount, get-only ID and Timestamp, and a get-only ContinuousScan reference.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One ContinuousScansInExpression record.
    /// </summary>
    public interface IContinuousScansInExpression
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        int RefCount { get; set; }
        byte[] Timestamp { get; }

        IContinuousScan ContinuousScan { get; }
    }
}
