/*
 * Contract for one URL entry. It links to two parents, a URL resource group and a web proxy
 * package. The group is reached by a read-only ID and object, and the package only by a read-only
 * object.
 */
using System;

namespace Obrotro.Msam.AccessObjects 
{
    public interface IPolicyUrl
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        Guid PolicyUrlResourceGroupID { get; }
        string Url { get; set; }
        /// <summary>
        /// Read-only, like the other Guid links on this record.
        /// </summary>
        Guid ApplicationType { get; }
        string WebsiteAuthenticationType { get; set; }
        byte[] Timestamp { get; }

        IPolicyUrlResourceGroup PolicyUrlResourceGroup { get; }
        /// <summary>
        /// No package ID member sits next to this reference, unlike the group link above.
        /// </summary>
        IWebProxyPackage WebProxyPackage { get; }
    }
}
