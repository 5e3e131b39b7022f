/*
 * Declares one EAString record: a String with its ResourceID, Culture and Language.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One EAString record.
    /// </summary>
    public interface IEAString
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        System.Guid EAPackageID { get; set; }
        /// <summary>
        /// Both owner links are Guids with their own null flags, so either the package link or the
        /// prerequisite link can be marked absent.
        /// </summary>
        bool EAPackageIDIsNull { get; set; }
        System.Guid EAPrerequisiteID { get; set; }
        bool EAPrerequisiteIDIsNull { get; set; }
        string ResourceID { get; set; }
        string Culture { get; set; }
        string Language { get; set; }
        string String { get; set; }
        byte[] Timestamp { get; }
    }
}
