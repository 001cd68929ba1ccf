/*
 * Holds a plain settable IsSuspended flag with no logic of its own.
 */
namespace Solletra.FlowControl
{
    public class Suspendable : ISuspendable, IReadOnlySuspendable
    {
        public bool IsSuspended { get; set; }
    }
}
