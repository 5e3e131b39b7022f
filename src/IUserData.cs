/*
 * Contract for one per-user value, keyed by UserSid, Resource and Name strings with a string
 * Value, all settable.
 */
using System;

namespace Obrotro.Msam.AccessObjects 
{
    public interface IUserData
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        string UserSid { get; set; }
        string Resource { get; set; }
        string Name { get; set; }
        string Value { get; set; }
        byte[] Timestamp { get; }

    } 
}
