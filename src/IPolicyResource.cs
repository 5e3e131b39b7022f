/*
 * Contract for one resource entry of a policy, with a settable ResourceID and ResourceType string
 * and a read-only PolicyID and Policy reference.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    public interface IPolicyResource
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        Guid PolicyID { get; }
        Guid ResourceID { get; set; }
        string ResourceType { get; set; }
        byte[] Timestamp { get; }
        IPolicy Policy { get; }


    }
}
