/*
 * Contract for a stored record carrying a settable DataHash byte array with its own null flag,
 * besides read-only ID and Timestamp.
 */
using System;

namespace Obrotro.Msam.AccessObjects 
{
    public interface IPolicyStore
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        byte[] DataHash { get; set; }
        bool DataHashIsNull {get;set;}
        byte[] Timestamp { get; }
    }
}
