using System.Threading;

namespace Solletra.IncuCyte.Models.Devices
{
    /// <summary>
    /// The named system events and watcher threads through which the applications and the
    /// hardware control service signal each other.
    /// </summary>
    public static class AppToFromHardwareControlSignalingFactory
    {
        /// <summary>
        /// Opens the named event, creating it unset when it does not exist yet. It stays set
        /// until the waiter resets it.
        /// </summary>
        public static EventWaitHandle CreateEventWaitHandle(string eventName)
        {
            return new EventWaitHandle(false, EventResetMode.ManualReset, eventName);
        }

        /// <summary>A named background thread (not started) that runs the observer.</summary>
        public static Thread CreateObserverThread(ThreadStart observer, string threadName)
        {
            return new Thread(observer) { Name = threadName, IsBackground = true };
        }
    }
}
