/*
 * Scoped mute: construction sets the given IMuteable's IsMuted to true and an explicit Dispose
 * sets it back to false, so code wrapped in a using block is muted for that span.
 */
namespace Solletra.FlowControl
{
    public class Mute : DisposableBase
    {
        private IMuteable _m;
        
        public Mute(IMuteable m)
        {
            SnAssert.NotNull(m);
            this.Muteable = m;
        }

        public IMuteable Muteable
        {
            get { return _m; }
            private set
            {
                _m = value;
                Muteable.IsMuted = true;
            }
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
                Muteable.IsMuted = false;
            }
        }
    }
}
