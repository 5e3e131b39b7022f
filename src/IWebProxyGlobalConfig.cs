/*
 * Contract for global proxy settings: a LoggingFlag, resolve and connect timeouts as ints, and
 * ForceUserName and ForcePassword strings.
 */
using System;

namespace Obrotro.Msam.AccessObjects 
{
    public interface IWebProxyGlobalConfig
    {
        bool IsDirty { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        void Delete(bool deleteChildren);
        Guid ID { get; }
        int LoggingFlag { get; set; }
        int ResolveTimeout { get; set; }
        int ConnectTimeout { get; set; }
        string ForceUserName { get; set; }
        string ForcePassword { get; set; }
        byte[] Timestamp { get; }

    }
}
