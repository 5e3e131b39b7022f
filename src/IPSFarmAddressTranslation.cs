/*
 * Contract for one address-translation rule of a farm, mapping a PSAddress and PSPort pair to a
 * TranslatedAddress and TranslatedPort pair, with a read-only farm link.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    public interface IPSFarmAddressTranslation
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        Guid PSFarmID { get; }
        string PSAddress { get; set; }
        int PSPort { get; set; }
        string TranslatedAddress { get; set; }
        int TranslatedPort { get; set; }
        byte[] Timestamp { get; }
        IPSFarm PSFarm { get; }


    }
}
