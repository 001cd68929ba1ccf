/*
 * Serves as the base for user-control views, letting a view model drive its host control through
 * two service interfaces. View lifecycle calls (activate, deactivate, begin/end update,
 * invalidate) are forwarded to empty virtual hooks that subclasses override. Wait calls are served
 * by two splash-screen managers, one for an indeterminate wait form and one for a progress form.
 * Both managers are built in PostInitialize, so no wait or progress call may come before it has
 * run.
 */
using System;
using System.Windows.Forms;
using System.Threading.Tasks;

using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.Mvvm.Services;

using DevExpress.XtraSplashScreen;

using Solletra.Win.Forms;
using Solletra.Win.Mvvm.Views;

namespace Solletra.IncuCyte.Win.Mvvm.Views
{
    public abstract class IcControlViewBase< TViewModel > : SnControlViewBase< TViewModel >, IViewService, IWaitService
        where TViewModel : IcViewModelBase
    {
        #region Fields

        /// <summary>
        /// Owns the indeterminate wait form used by ShowIndicator and ShowCancelableIndicator, and
        /// is created in PostInitialize.
        /// </summary>
        SplashScreenManager _waitSplashScreenManager;
        /// <summary>
        /// Owns the progress form used only by ShowProgress, kept apart from the wait form so each
        /// display has its own manager.
        /// </summary>
        SplashScreenManager _progressSplashScreenManager;

        #endregion

        #region Implementation
        protected override void PostInitialize()
        {
            base.PostInitialize();

            // Both managers are parented to this control, so their forms are tied to it rather
            // than to another window, and each gets the same closing delay of 500.
            _waitSplashScreenManager = new SplashScreenManager( this, typeof( IncuCyteWaitForm ), true, true, typeof( UserControl ) );
            _waitSplashScreenManager.Properties.ClosingDelay = 500;

            _progressSplashScreenManager = new SplashScreenManager( this, typeof( SnProgressForm ), true, true, ParentType.UserControl );
            _progressSplashScreenManager.Properties.ClosingDelay = 500;
        }

        protected virtual void OnActivateView()
        {
        }

        protected virtual void OnBeginViewUpdate( string updateIdentifier )
        {
        }

        protected virtual void OnEndViewUpdate( string updateIdentifier )
        {
        }

        protected virtual void OnInvalidateView(string updateIdentifier)
        {
        }

        protected virtual void OnDeactivateView()
        {
        }


        #region IViewService
        void IViewService.Deactivate()
        {
            OnDeactivateView();
        }

        void IViewService.Activate()
        {
            OnActivateView();
        }

        void IViewService.BeginUpdate( string updateIdentifier )
        {
            OnBeginViewUpdate( updateIdentifier );
        }

        void IViewService.EndUpdate( string updateIdentifier )
        {
            OnEndViewUpdate( updateIdentifier );
        }

        void IViewService.Invalidate( string updateIdentifier )
        {
            OnInvalidateView( updateIdentifier );
        }

        void IViewService.Focus()
        {
            this.Focus();
        }

        object IViewService.GetView()
        {
            return this;
        }
        #endregion

        #region IUiWaitService
        /// <summary>
        /// Closes any wait form still open before showing one, so each call starts from a closed
        /// form and then sets the new description.
        /// </summary>
        void IWaitService.ShowIndicator( string description )
        {
            ((IWaitService)this).HideIndicator();

            _waitSplashScreenManager.ShowWaitForm();
            _waitSplashScreenManager.SetWaitFormDescription( description );
        }

        /// <summary>
        /// Order matters here: the cancel action is sent as a command to the wait form that
        /// ShowIndicator has just opened.
        /// </summary>
        void IWaitService.ShowCancelableIndicator( string description, Action onCancel )
        {
            ((IWaitService)this).ShowIndicator( description );
            _waitSplashScreenManager.SendCommand( IncuCyteWaitForm.WaitFormCommand.SetCancelAction, onCancel );
        }

        /// <summary>
        /// Shows the progress form, sets its description and time-estimate flag, and links the
        /// process so the form can follow it, then awaits the process. The form is closed in
        /// finally, so it goes away whether StartAsync returns true, returns false or throws, and
        /// any exception still reaches the caller. The result is StartAsync's own success flag.
        /// </summary>
        async Task<bool> IWaitService.ShowProgress( FlowControl.IIncrementalProcess process, string description, bool showTimeEstimate )
        {
            _progressSplashScreenManager.ShowWaitForm();
            _progressSplashScreenManager.SetWaitFormDescription( description );
            _progressSplashScreenManager.SendCommand( SnProgressForm.ProgressFormCommand.DisplayTimeEstimate, showTimeEstimate );
            _progressSplashScreenManager.SendCommand( SnProgressForm.ProgressFormCommand.LinkProcess, process );

            bool didSucceed;
            try
            {
                // ConfigureAwait(false) lets the finally block and the return run off the original
                // thread.
                didSucceed = await process.StartAsync().ConfigureAwait( false );
            }
            finally
            {
                if( _progressSplashScreenManager.IsSplashFormVisible )
                    _progressSplashScreenManager.CloseWaitForm();
            }

            return didSucceed;
        }

        /// <summary>
        /// Checks visibility first, so calling it when no wait form is open does nothing.
        /// </summary>
        void IWaitService.HideIndicator()
        {
            if (_waitSplashScreenManager.IsSplashFormVisible)
                _waitSplashScreenManager.CloseWaitForm();
        }
        /// <summary>
        /// Disables the whole parent form, not just this control; UnlockScreen re-enables it, so
        /// callers pair the two.
        /// </summary>
        void IWaitService.LockScreen()
        {
            this.ParentForm.Enabled = false; 
        }

        void IWaitService.UnlockScreen()
        {
            this.ParentForm.Enabled = true;
        }
        #endregion

        #endregion Implementation
    }
}
