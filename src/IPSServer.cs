/*
 * Contract for one named server entry of a farm, with a settable OrderNumber and a read-only farm
 * ID and farm reference.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    public interface IPSServer
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        string Name { get; set; }
        Guid PSFarmID { get; }
        int OrderNumber { get; set; }
        byte[] Timestamp { get; }

        IPSFarm PSFarm { get; }
    } 
}
