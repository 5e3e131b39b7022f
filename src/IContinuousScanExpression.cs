/*
 * Declares one ContinuousScanExpression record: its change-state flags, Delete and its fields,
 * with ID and Timestamp readable but not settable through this interface.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One ContinuousScanExpression record.
    /// </summary>
    public interface IContinuousScanExpression
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        System.Guid ExpressionID { get; set; }
        byte[] Expression { get; set; }
        int Rank { get; set; }
        byte[] Timestamp { get; }
    }
}
