/*
 * Contract for one addressing-mode entry of a farm, holding a client IP string, a mode string and
 * a settable OrderNumber, with a read-only farm link.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    public interface IPSAddressMode
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        Guid PSFarmID { get; }
        string ClientIP { get; set; }
        string AddressingMode { get; set; }
        int OrderNumber { get; set; }
        byte[] Timestamp { get; }
        IPSFarm PSFarm { get; }

    }
}
