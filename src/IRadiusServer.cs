/*
 * Contract for one RADIUS server of a profile, with a SortOrder and separate authentication and
 * accounting ports, and a read-only profile link.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    public interface IRadiusServer
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        Guid RadiusProfileID { get; }
        string Name { get; set; }
        int SortOrder { get; set; }
        int AuthenticationPort { get; set; }
        int AccountingPort { get; set; }
        byte[] Timestamp { get; }

        IRadiusProfile RadiusProfile { get; }
    }
}
