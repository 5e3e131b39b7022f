using System;
using System.Collections;
using System.Security.Permissions;
using System.Threading;
using Obrotro.AccessObjects;
using Obrotro.AccessObjects.SqlServer;

namespace Obrotro.Msam.AccessObjects {
    /// <summary>
    /// Pools Context instances per connection string, so contexts with the same DSN share one idle
    /// and in-use list.
    /// </summary>
    public sealed class ContextPool {
        private struct ContextStats {
            public String Dsn;
            public DateTime NextVerification;
        }

        private class PoolEntry {
            public int           Count;
            public ArrayList Idle = new ArrayList();
            public ArrayList InUse = new ArrayList();
        }

        /// <summary>
        /// Not referenced by the methods here; the pool grows without a limit.
        /// </summary>
        private const int MAXSIZE  = -1;

        /// <summary>
        /// Hours a cached DSN is considered current. With 0, NextVerification equals the time of
        /// lookup, so every call reads the configuration again.
        /// </summary>
        private const int DSNLIFETIME = 0;

        // First it checks if the Dsn is in the hashtable (it is 
        // static so it lives on throughout the life of the application).
        // If it is there, return that.  Otherwise construct it 
        // and insert into the hashtable.
        private static String GetDsn(string contextName) {
            ContextStats stats;
            if (_contextToDsnMapping.Contains(contextName)) {
                stats = (ContextStats)_contextToDsnMapping[contextName];
                // An entry is used only while its verification time is still in the future.
                if (stats.NextVerification > DateTime.Now) {
                    return stats.Dsn;
                }
            }
            SqlServerContextConfiguration cfg = (SqlServerContextConfiguration)ContextConfiguration.Get(contextName);
            if(cfg == null) throw new ApplicationException("The context cannot be found.");
            // Turns off connection reset on the configuration before the DSN is read from it.
            cfg.EnableConnectionReset = false;
            stats = new ContextStats();
            stats.Dsn = cfg.Dsn;
            stats.NextVerification = DateTime.Now + new TimeSpan(DSNLIFETIME, 0, 0);
            _contextToDsnMapping[contextName] = stats;
            return stats.Dsn;
        }
        
        // Will cache a hashtable of entries indexed by Context Name to the 
        // dataset name

        private static Hashtable _contextToDsnMapping = new Hashtable();
        private static Queue _waitingEventQueue = new Queue();

        private static Hashtable _pool = new Hashtable();

        private ContextPool() {}

        /// <summary>
        /// Reuses the oldest idle context for this DSN, or creates one when none is idle; the whole
        /// lookup runs under a single global lock.
        /// </summary>
        public static Context GetContext(string contextName) {
            DLPerfCounters.ContextRequestPC.Increment();
            lock (typeof(ContextPool))
            {
                String        connectionString = GetDsn(contextName);
                PoolEntry entry = (PoolEntry)_pool[connectionString];
                if (entry != null)
                {
                    if (entry.Idle.Count > 0)
                    {
                        // Idle contexts are taken from the front and released ones are added at
                        // the back, so reuse is first in, first out.
                        Context drivenContext = (Context) entry.Idle[0]; // Get the first one
                        entry.Idle.RemoveAt(0);
                        entry.InUse.Add(drivenContext);
                        // Only a reused context is activated; a new one is returned exactly as
                        // constructed.
                        drivenContext.Activate();                        
                        return drivenContext;
                    }

                    Context newContext = new Context(connectionString);
                    entry.InUse.Add(newContext);
                    entry.Count++;
                    // Count goes up only when a context is created, so it is the total per DSN,
                    // idle plus in use; the counter holds the total over every DSN.
                    DLPerfCounters.ContextCountPC.Increment();
                    return newContext;
                }
                entry = new PoolEntry();
                Context ctx = new Context(connectionString);
                entry.InUse.Add(ctx);
                entry.Count++;
                DLPerfCounters.ContextCountPC.Increment();
                _pool[connectionString] = entry;
                return ctx;
            }
        }

        /// <summary>
        /// The context must come from this pool: an unknown DSN makes entry null and the call
        /// throws. Releasing the same context twice adds it to Idle twice.
        /// </summary>
        public static void ReleaseContext(Context context) {                      
            bool letOneIn = false;
            lock (typeof(ContextPool))
            {
                string        dsn   = context.ConnectionString;
                PoolEntry entry = (PoolEntry)_pool[dsn];
                entry.InUse.Remove(context);
                entry.Idle.Add(context);
                if (_waitingEventQueue.Count > 0)
                {
                    // Wakes exactly one waiting thread, in the order the threads were queued.
                    AutoResetEvent waitingEvent = (AutoResetEvent)_waitingEventQueue.Dequeue();
                    waitingEvent.Set();
                    DLPerfCounters.ContextsBlockedPC.Decrement();
                    letOneIn = true;
                }
            }
            // The yield happens after the lock is released, so the thread that was woken can take
            // the lock.
            if (letOneIn)
                Thread.Sleep(0); // yield so that the one we let in has a chance to run
        }
    }
}
