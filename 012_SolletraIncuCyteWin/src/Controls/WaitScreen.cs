/*
 * Shows a wait form over an owner form while work runs, typically inside a using block. The
 * constructor optionally disables the owner, then shows the wait form with the given description,
 * at a manual position if one is supplied. Dispose is implemented explicitly, so it runs only
 * through using or a cast to IDisposable. It closes the form if it is still visible and re-enables
 * the owner.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;

namespace Solletra.IncuCyte.Win.Controls
{
    public class WaitScreen : IDisposable
    {
        private bool _lockWhileDisplayed;
        private Form _control;
        private SplashScreenManager _waitSplashScreenManager;
        private string _description;

        public WaitScreen(Form owner, string description, bool lockWhileDisplayed, System.Drawing.Point? startPosition = null)
        {
            // An owner is required, both for the splash manager and for locking.
            SnAssert.NotNull(owner);
            _control = owner;
            _lockWhileDisplayed = lockWhileDisplayed;
            _description = description;
            // The owner is disabled before the wait form appears.
            LockScreen();
            if (startPosition.HasValue)
            {
                _waitSplashScreenManager = new SplashScreenManager(_control, typeof(IncuCyteWaitForm), true, true, SplashFormStartPosition.Manual, startPosition.Value);
            }
            else
            {
                _waitSplashScreenManager = new SplashScreenManager(_control, typeof(IncuCyteWaitForm), true, true);
            }
            _waitSplashScreenManager.ShowWaitForm();
            _waitSplashScreenManager.SetWaitFormDescription(description);
        }

        void IDisposable.Dispose()
        {
            // The visibility check skips closing a form that is no longer shown.
            if (_waitSplashScreenManager != null && 
                _waitSplashScreenManager.IsSplashFormVisible)
            {
                _waitSplashScreenManager.CloseWaitForm();
            }
            UnlockScreen();
        }

        private void LockScreen()
        {
            if (!_lockWhileDisplayed)
            {
                return;
            }
            _control.Enabled = false;
        }

        private void UnlockScreen()
        {
            if (!_lockWhileDisplayed)
            {
                return;
            }
            // Enabled is set to true unconditionally, whatever it was before the lock.
            _control.Enabled = true;
        }
    }
}
