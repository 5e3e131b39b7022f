/*
 * Contract for a named proxy package with authentication, visibility and cookie settings. It owns
 * URL entries and package blobs, each added through its own Add method. URL entries also belong to
 * a URL resource group, so one IPolicyUrl can sit in both collections.
 */
using System;

namespace Obrotro.Msam.AccessObjects  
{
    public interface IWebProxyPackage
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        string Name { get; set; }
        int PassThroughAuthenticationType { get; set; }
        bool ReadOnlyPackage { get; set; }
        bool Visible { get; set; }
        bool EmailApp { get; set; }
        bool ManageServerCookies { get; set; }
        /// <summary>
        /// A single string, so any list of cookie names lives inside this one value.
        /// </summary>
        string CookieNames { get; set; }
        byte[] Timestamp { get; }

        PolicyUrlCollection PolicyUrls { get; }
        void AddPolicyUrl(IPolicyUrl PolicyUrl);

        WebProxyPackageBlobCollection WebProxyPackageBlobs { get; }
        void AddWebProxyPackageBlob(IWebProxyPackageBlob WebProxyPackageBlob);
    }
}
