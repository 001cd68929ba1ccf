/*
 * Abstract base that only keeps the IReadOnlyMuteable passed to it, for derived notifiers to read.
 */
using Solletra.FlowControl;

namespace Solletra.Win
{    
    public abstract class SlackNotifier
    {
        protected SlackNotifier(IReadOnlyMuteable aBindingMuteable)
        {
            BindingMuteable = aBindingMuteable;
        }

        protected IReadOnlyMuteable BindingMuteable { get; private set; }
 
    }
}
