/*
 * Holds one count on an InterlockedAction for its lifetime: construction increments it, and an
 * explicit Dispose decrements it and drops the reference, which can run the action's completion
 * callback.
 */
namespace Solletra.FlowControl
{
    public class DisposableAction : DisposableBase
    {
        private InterlockedAction _action;

        public DisposableAction(InterlockedAction action)
        {
            SnAssert.NotNull(action);

            _action = action;
            _action.Increment();
        }

        protected override void Dispose(bool userCalled)
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose(userCalled);
            if (userCalled)
            {
                _action.Decrement();
                _action = null;
            }
        }
    }
}
