using System;

namespace Solletra
{
    /// <summary>
    /// Base for disposable classes: Dispose() and the finalizer both end in Dispose(bool), which
    /// derived classes override; userCalled is false when the finalizer runs.
    /// </summary>
    public abstract class DisposableBase : IDisposable
    {
        ~DisposableBase()
        {
            Dispose(false);
        }

        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool userCalled)
        {
            IsDisposed = true;
        }

        protected void AssertNotDisposed()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
        }
    }
}
