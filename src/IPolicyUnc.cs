/*
 * Contract for one UNC path entry in a resource group, with a DisplayName, a UncPath and a Publish
 * switch, and a read-only group ID and group reference.
 */
using System;

namespace Obrotro.Msam.AccessObjects 
{
    public interface IPolicyUnc
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        Guid PolicyUncResourceGroupID { get; }
        string DisplayName { get; set; }
        string UncPath { get; set; }
        bool Publish { get; set; }
        byte[] Timestamp { get; }

        IPolicyUncResourceGroup PolicyUncResourceGroup { get; }

    }
}
