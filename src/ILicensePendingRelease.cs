/*
 * Declares one LicensePendingRelease record for a server, master session and logon, with a
 * settable SessionTerminationTime and get-only ID and Timestamp.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One LicensePendingRelease record.
    /// </summary>
    public interface ILicensePendingRelease
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        System.Guid ServerID { get; set; }
        string MasterSessionID { get; set; }
        string LogonID { get; set; }
        System.DateTime SessionTerminationTime { get; set; }
        byte[] Timestamp { get; }
    }
}
