/*
 * Declares one LicenseHoldingServer record holding a master session ID and check-out data as
 * strings, with an optional ServerID.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One LicenseHoldingServer record.
    /// </summary>
    public interface ILicenseHoldingServer
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        string MasterSessionID { get; set; }
        string CheckOutData { get; set; }
        System.Guid ServerID { get; set; }
        /// <summary>
        /// Null flag for ServerID, which as a Guid can't be null itself.
        /// </summary>
        bool ServerIDIsNull { get; set; }
        byte[] Timestamp { get; }
    }
}
