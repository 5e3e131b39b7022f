/*
 * Contract for a policy record with a name, a description and a settable FilterID. It owns three
 * child collections of resources, per-resource-type global settings and roles. Each collection is
 * read through a getter and extended through its Add method.
 */
using System;

namespace Obrotro.Msam.AccessObjects 
{
    public interface IPolicy
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        string Name { get; set; }
        string Description { get; set; }
        /// <summary>
        /// Settable, unlike the read-only ID and Timestamp.
        /// </summary>
        Guid FilterID { get; set; }
        byte[] Timestamp { get; }

        PolicyResourceCollection PolicyResources { get; }
        void AddPolicyResource(IPolicyResource PolicyResource);

        PolicyResourceTypeGlobalSettingCollection PolicyResourceTypeGlobalSettings { get; }
        void AddPolicyResourceTypeGlobalSetting(IPolicyResourceTypeGlobalSetting PolicyResourceTypeGlobalSetting);

        PolicyRoleCollection PolicyRoles { get; }
        void AddPolicyRole(IPolicyRole PolicyRole);
    }
}
