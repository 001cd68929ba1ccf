/*
 * Swaps Cursor.Current to a chosen cursor for the lifetime of an instance and puts the earlier
 * cursor back when Restore or Dispose runs, typically at the end of a using block. The constructor
 * records the current cursor before replacing it. Only the first Restore or Dispose call changes
 * anything; a later call, or the finalizer, only marks the instance disposed.
 */
using System;
using System.Windows.Forms;

namespace Solletra.Win.Forms
{
    public class CursorChangeRestorer : IDisposable
    {
        /// <summary>
        /// Shared wait cursor; NoCancelSpinningOrInvisibleWaitDialog also applies it to its own
        /// form.
        /// </summary>
        public static readonly Cursor DefaultCursor = Cursors.WaitCursor;
        private bool _isDisposed;
        private Cursor _previousCursor;

        public CursorChangeRestorer()
            : this(DefaultCursor)
        {
        }

        public CursorChangeRestorer(Cursor desiredCursor)
        {
            _isDisposed = false;
            _previousCursor = Cursor.Current;
            Cursor.Current = desiredCursor;
        }

        public void Restore()
        {
            Dispose(true);
        }

        public bool IsDisposed
        {
            get
            {
                return _isDisposed;
            }
        }

        void IDisposable.Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~CursorChangeRestorer()
        {
            Dispose(false);
        }

        /// <summary>
        /// The cursor is put back only on an explicit call; the finalizer path skips it and just
        /// sets the flag, since it runs on the finalizer thread rather than the UI thread.
        /// </summary>
        protected virtual void Dispose(bool isUserCalledVsRuntime)
        {
            if (IsDisposed)
            {
                return;
            }

            if (isUserCalledVsRuntime)
            {
                Cursor.Current = _previousCursor;
            }

            _isDisposed = true;
        }
    }
}
