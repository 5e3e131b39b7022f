/*
 * Contract for one role string attached to a policy, with a read-only PolicyID and Policy
 * back-reference.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    public interface IPolicyRole
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        Guid PolicyID { get; }
        string Role { get; set; }
        byte[] Timestamp { get; }

        IPolicy Policy { get; }

    }
}
