/*
 * Counts registrations with atomic increments and decrements; HasAccess is true while
 * registrations outnumber unregistrations.
 */
using System;
using System.Threading;

namespace ServoLib.Comm
{
    public class CommAccessMonitor
    {
        private int refCount = 0;

        public Boolean HasAccess()
        {
            return (refCount > 0); 
        }

        public void Register()
        {
            Interlocked.Increment(ref refCount);
        }

        public void Unregister()
        {
            Interlocked.Decrement(ref refCount);
        }
    }
}
