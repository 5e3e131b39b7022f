/*
 * Contract for a URL resource group with proxy and user-agent switches, an int UrlType and an
 * InitialPage string. Its URL entries are read through PolicyUrls and added through AddPolicyUrl.
 */
using System;

namespace Obrotro.Msam.AccessObjects 
{
    public interface IPolicyUrlResourceGroup
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        string Name { get; set; }
        string Description { get; set; }
        /// <summary>
        /// Companion flag for Description, settable on its own.
        /// </summary>
        bool DescriptionIsNull { get; set; }
        bool UseWebProxy { get; set; }
        bool SendUserAgent { get; set; }
        int UrlType { get; set; }
        string InitialPage { get; set; }
        byte[] Timestamp { get; }

        PolicyUrlCollection PolicyUrls { get; }
        void AddPolicyUrl(IPolicyUrl PolicyUrl);
    }
}
