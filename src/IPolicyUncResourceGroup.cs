/*
 * Contract for a named UNC resource group with a description and its null flag, plus a child
 * collection of UNC entries added through AddPolicyUnc.
 */
using System;

namespace Obrotro.Msam.AccessObjects 
{
    public interface IPolicyUncResourceGroup
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        string Name { get; set; }
        string Description { get; set; }
        bool DescriptionIsNull { get; set; }
        byte[] Timestamp { get; }

        PolicyUncCollection PolicyUncs { get; }
        void AddPolicyUnc(IPolicyUnc PolicyUnc);
    }
}
