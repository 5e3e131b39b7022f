/*
 * Contract for a named group record with read-only ID and Timestamp, change-state flags and a
 * Delete taking a children switch, plus a child collection that callers extend through
 * AddMetaResourceGroupResource.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    public interface IMetaResourceGroup
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        string Name { get; set; }
        string Description { get; set; }
        /// <summary>
        /// A separate settable flag, so a caller can change it without going through Description.
        /// </summary>
        bool DescriptionIsNull { get; set; }
        byte[] Timestamp { get; }

        MetaResourceGroupResourceCollection MetaResourceGroupResources { get; }
        void AddMetaResourceGroupResource(IMetaResourceGroupResource MetaResourceGroupResource);

    }
}
