/*
 * Contract for a named server row with two role switches, IsAdminServer and IsActivationServer,
 * that can be set independently.
 */
using System;

namespace Obrotro.Msam.AccessObjects
{
    public interface IServer
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        string Name { get; set; }
        bool IsAdminServer { get; set; }
        bool IsActivationServer { get; set; }
        byte[] Timestamp { get; }

    } 
}
