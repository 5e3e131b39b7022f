/*
 * Declares one JavaClientPackage2 record with a Name and a get-only AccessPointID;
 * JavaClientPackage2Impl's AccessPoint loads the parent through its context on first read when
 * none was set.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One JavaClientPackage2 record.
    /// </summary>
    public interface IJavaClientPackage2
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        string Name { get; set; }
        System.Guid AccessPointID { get; }
        byte[] Timestamp { get; }

        IAccessPoint AccessPoint { get; }
    }
}
