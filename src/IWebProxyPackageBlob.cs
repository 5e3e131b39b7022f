/*
 * Contract for one blob row of a proxy package, holding a PackageXmlHash byte array with its own
 * null flag and a read-only package ID and reference.
 */
using System;

namespace Obrotro.Msam.AccessObjects 
{
    public interface IWebProxyPackageBlob
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        Guid WebProxyPackageID { get; }
        byte[] PackageXmlHash { get; set; }
        bool PackageXmlHashIsNull {get;set;}
        byte[] Timestamp { get; }

        IWebProxyPackage WebProxyPackage { get; }
    }
}
