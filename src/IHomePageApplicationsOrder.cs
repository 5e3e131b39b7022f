/*
 * Declares one HomePageApplicationsOrder record: the type, ID and order number of a home page
 * application entry, with ID and Timestamp get-only; HomePageApplicationsOrderImpl implements it.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// One HomePageApplicationsOrder record.
    /// </summary>
    public interface IHomePageApplicationsOrder
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        System.Guid ID { get; }
        string HomePageAppsType { get; set; }
        System.Guid HomePageAppsID { get; set; }
        int HomePageAppsOrder { get; set; }
        byte[] Timestamp { get; }
    }
}
