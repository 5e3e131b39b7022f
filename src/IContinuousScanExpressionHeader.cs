/*
 * Declares one ContinuousScanExpressionHeader record with change-state flags, Delete and its
 * fields; ID and Timestamp have getters only.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One ContinuousScanExpressionHeader record.
    /// </summary>
    public interface IContinuousScanExpressionHeader
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        string Name { get; set; }
        string Description { get; set; }
        /// <summary>
        /// Null flag for Description, kept apart from the string value itself.
        /// </summary>
        bool DescriptionIsNull { get; set; }
        byte[] Timestamp { get; }
    }
}
