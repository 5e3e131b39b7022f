/*
 * Contract for one ticket authority URL of a farm, ordered by a settable OrderNumber, with a
 * read-only farm ID and farm reference.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    public interface ISecureTicketAuthority
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        string Url { get; set; }
        Guid PSFarmID { get; }
        int OrderNumber { get; set; }
        byte[] Timestamp { get; }

        IPSFarm PSFarm { get; }
    } 
}
