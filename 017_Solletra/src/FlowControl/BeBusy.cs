/*
 * Scoped busy flag: construction sets the given IBusy's IsBusy to true and an explicit Dispose
 * sets it back to false, so a using block marks a span of work as busy.
 */
namespace Solletra.FlowControl
{
    public class BeBusy : DisposableBase
    {
        private IBusy _busy;
        
        public BeBusy(IBusy aBusy)
        {
            SnAssert.NotNull(aBusy);
            this.Busy = aBusy;
        }

        public IBusy Busy
        {
            get { return _busy; }
            private set
            {
                _busy = value;
                _busy.IsBusy = true;
            }
        }

        protected override void Dispose(bool userCalled)
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose(userCalled);
            // When userCalled is false the flag stays set; a repeated Dispose returns early
            // because of the IsDisposed check.
            if (userCalled)
            {
                _busy.IsBusy = false;
            }
        }
    }
}
