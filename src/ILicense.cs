/*
 * Declares one License record: a license server name and port number, with UseDefaultPort as a
 * separate settable flag.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One License record.
    /// </summary>
    public interface ILicense
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        int LicensePortNumber { get; set; }
        bool UseDefaultPort { get; set; }
        string LicenseServerName { get; set; }
        byte[] Timestamp { get; }
    }
}
