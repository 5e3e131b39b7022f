/*
 * Contract for one applied schema patch row, holding a name and version string and a settable
 * AppliedDate.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    public interface ISchemaPatch
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        string PatchName { get; set; }
        string PatchVersion { get; set; }
        DateTime AppliedDate { get; set; }
        byte[] Timestamp { get; }
    }
}
