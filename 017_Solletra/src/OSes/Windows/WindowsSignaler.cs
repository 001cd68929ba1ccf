using System.Threading;

namespace Solletra.OSes.Windows
{
    /// <summary>
    /// Raises named system events that other processes wait on.
    /// </summary>
    public class WindowsSignaler
    {
        /// <summary>
        /// Opens the named event, creating it when no listener has yet, and sets it.
        /// </summary>
        protected void Signal(string eventName)
        {
            using (var handle = new EventWaitHandle(false, EventResetMode.AutoReset, eventName))
            {
                handle.Set();
            }
        }
    }
}
