/*
 * Contract for a standalone blob row with a settable BlobHash byte array and a BlobHashIsNull
 * flag, besides read-only ID and Timestamp.
 */
using System;

namespace Obrotro.Msam.AccessObjects 
{
    public interface IXmlBlob
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        byte[] BlobHash { get; set; }
        bool BlobHashIsNull { get; set; }
        byte[] Timestamp { get; }

    }
}
