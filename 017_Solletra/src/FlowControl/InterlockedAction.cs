/*
 * Counts outstanding holders and runs a completion callback when the count falls back to zero;
 * DisposableAction calls Increment and Decrement.
 */
using System;
using System.Threading;

namespace Solletra.FlowControl
{
    public class InterlockedAction : IReadOnlyBusy
    {
        private readonly Action _completeAction;
        private int _counter;
        
        public InterlockedAction(Action completeAction)
        {
            SnAssert.NotNull(completeAction);

            _completeAction = completeAction;
            _counter = 0;
        }

        public bool IsBusy
        {
            get { return _counter > 0; }
        }

        protected internal void Increment()
        {
            Interlocked.Increment(ref _counter);
        }

        /// <summary>
        /// A decrement at zero does nothing. The callback runs on the thread whose decrement
        /// reached zero, so two holders released in turn fire it once, on the second release.
        /// </summary>
        protected internal void Decrement()
        {
            if (_counter == 0)
            {
                return;
            }

            if (Interlocked.Decrement(ref _counter) == 0)
            {
                _completeAction();
            }
        }
    }
}
