/*
 * Serves as the base of each wizard step: the step owns a control, and its title and description
 * are read from that control. DoIt runs the step body, or marks the step disabled. A step signals
 * that it is finished by setting Result, which raises DidIt. Subclasses override OnDidIt to save
 * their state before calling the base. Named page jumps go out through the RequestPage delegate,
 * and GetNavPage wraps the control in a navigation page once.
 */
using Solletra.IncuCyte.Win.Analysis.Creation.StepResults;
using Solletra.IncuCyte.Win.Analysis.Creation.Views;
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Steps
{
    public abstract class AnalysisCreationWizardStep
    {
        AnalysisCreationWizardStepResult _Result;

        /// <summary>
        /// These fixed dialog results give callers stable values to compare: Next maps to OK, Back
        /// to Retry and Cancel to Cancel.
        /// </summary>
        public static DialogResult NextDialogResult { get { return DialogResult.OK; } }
        public static DialogResult BackDialogResult { get { return DialogResult.Retry; } }
        public static DialogResult CancelDialogResult { get { return DialogResult.Cancel; } }

        protected AnalysisCreationWizardStep()
        {
            // Every step starts enabled; SetStepEnabled or the IsEnabled setter can turn it off
            // later.
            IsEnabled = true;
        }

        public string Title { get { return GetWizardStepControl().StepTitle; } }
        public string Description { get { return GetWizardStepControl().StepDescription; } }

        protected IWin32Window WindowOwner { get; private set; }

        public bool IsEnabled { get; set; }
        public virtual bool HasUI { get { return true; } }
        /// <summary>
        /// By default, moving backwards passes over steps that have no UI.
        /// </summary>
        public virtual bool SkipOnMovePrevious { get { return !HasUI; } }
        public bool IsFirstStep { get; set; }
        public bool IsLastStep { get; set; }
        public System.Func<string, bool> RequestPage;

        public AnalysisCreationWizardStepResult Result
        {
            get { return _Result; }
            // Each assignment raises DidIt, even when the same result is set twice.
            set
            {
                _Result = value;
                OnDidIt();
            }
        }

        public abstract Control GetControl();

        /// <summary>
        /// A disabled step never runs its body; setting IsDisabledWizardStepResult raises DidIt at
        /// once, inside this call.
        /// </summary>
        public virtual void DoIt()
        {
            //if isEnabled is false, then this step is skipped
            if (IsEnabled)
            {
                DoItIfEnabled();
            }
            else
            {
                Result = new IsDisabledWizardStepResult();
            }
        }

        protected abstract void DoItIfEnabled();

        public event Action DidIt;
        protected virtual void OnDidIt()
        {
            DidIt?.Invoke();
        }

        protected virtual bool RequestMoveToPage(string page)
        {
            // Returns false when no handler is attached to RequestPage.
            return RequestPage?.Invoke(page) ?? false;
        }

        public virtual void TransitionCompleted()
        {
        }

        public virtual void BeforeTransition()
        {

        }

        public virtual void MainWindowVisibleChanged(bool visible)
        {

        }
        
        /// <summary>
        /// The cast throws InvalidCastException when the control does not implement
        /// IAnalysisCreationWizardStepControl, and Title and Description rely on it.
        /// </summary>
        public IAnalysisCreationWizardStepControl GetWizardStepControl()
        {
            return (IAnalysisCreationWizardStepControl)GetControl();
        }

        NavigationPage _NavPage;
        /// <summary>
        /// The page is built on the first call and reused after that. The control is docked to fill
        /// the page, so GetControl must keep returning the same instance.
        /// </summary>
        public NavigationPage GetNavPage()
        {
            if (_NavPage == null)
            {
                var page = new NavigationPage();

                var control = GetControl();
                control.Dock = DockStyle.Fill;
                page.Controls.Add(control);

                _NavPage = page;
            }
            return _NavPage;
        }
    }
}
