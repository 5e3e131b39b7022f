// Stand-in for the object-persistence runtime's performance counters (DLPerfCounters), kept as
// plain in-process values instead of operating-system counters.
using System.Threading;

namespace Obrotro.AccessObjects
{
    public static class DLPerfCounters
    {
        /// <summary>Contexts requested from the pool.</summary>
        public static readonly DLPerfCounter ContextRequestPC = new DLPerfCounter();
        /// <summary>Contexts created by the pool.</summary>
        public static readonly DLPerfCounter ContextCountPC = new DLPerfCounter();
        /// <summary>Requests waiting for a context.</summary>
        public static readonly DLPerfCounter ContextsBlockedPC = new DLPerfCounter();
    }

    public sealed class DLPerfCounter
    {
        private long _value;

        public long Increment() { return Interlocked.Increment(ref _value); }
        public long Decrement() { return Interlocked.Decrement(ref _value); }

        public long RawValue
        {
            get { return Interlocked.Read(ref _value); }
            set { Interlocked.Exchange(ref _value, value); }
        }
    }
}
