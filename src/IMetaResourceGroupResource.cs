/*
 * Contract for one entry in a meta resource group, with a settable resource ID and type string,
 * and a read-only owner ID and owner reference.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    public interface IMetaResourceGroupResource
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        Guid MetaResourceGroupID { get; }
        Guid ResourceID { get; set; }
        string ResourceType { get; set; }
        byte[] Timestamp { get; }
        IMetaResourceGroup MetaResourceGroup { get; }

    }
}
