/*
 * Contract for one schema version row, a version string with a settable AppliedDate.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    public interface ISchemaVersion
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        string SchemaVersion { get; set; }
        DateTime AppliedDate { get; set; }
        byte[] Timestamp { get; }
    }
}
