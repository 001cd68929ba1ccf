/*
 * Draws the wizard's bottom bar with Back and Next buttons and step dots painted between them.
 * Both button clicks share one timestamp, so a click within 500 ms of the last one on either
 * button is ignored. Each accepted click builds dialog-result event args and raises the matching
 * event; when nobody subscribes and a host form is set, the host form takes that result and closes
 * instead. SetPostionReport feeds the dot count and position, and repaints trigger the redraw.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Win.Analysis.Creation.Steps;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Views
{
    public partial class WizardStepNavButtonsControl : UserControl
    {
        /// <summary>
        /// Shared by both buttons: Next at time t followed by Back at t+300 ms drops the Back
        /// click.
        /// </summary>
        private const int MS_REQUIRED_BETWEEN_CLICKS = 500;
        //************************************************************************
        // Events
        //************************************************************************

        public EventHandler<Solletra.Win.Forms.SnEventArgs.DialogResultEventArgs> NextButtonClicked;
        public EventHandler<Solletra.Win.Forms.SnEventArgs.DialogResultEventArgs> BackButtonClicked;
        
        //************************************************************************
        // Members
        //************************************************************************

        private static readonly Brush _activePageBrush = new SolidBrush(Solletra.Win.SolletraWinConstants.ActiveColor);
        private static readonly Brush _inactivePageBrush = new SolidBrush(System.Drawing.Color.FromArgb(170, 170, 170));
        private int _totalPages = 1;
        /// <summary>
        /// One-based; Paint subtracts one before drawing.
        /// </summary>
        private int _currentPageIdx = 1;

        /// <summary>
        /// MinValue makes the first click always pass the debounce test.
        /// </summary>
        private DateTime dateTimeButtonLastClicked = DateTime.MinValue;
        //************************************************************************
        // Constructor
        //************************************************************************

        public WizardStepNavButtonsControl()
        {
            InitializeComponent();
        } 

        //************************************************************************
        // Operations
        //************************************************************************

        public void SetPostionReport(AnalysisCreationWizardStepPositionReport val)
        {
            // A null report keeps the previous dot count and position.
            if (val == null) return;
            _totalPages = val.TotalStepCount;
            _currentPageIdx = val.CurrentStepIndex1;
            this.Invalidate();

        }
        /// <summary>
        /// Fallback target when no event subscriber exists; cleared after closing so the form is
        /// closed at most once through this path.
        /// </summary>
        public Form HostFormOptional { get; set; }

        public void SetNextButtonText(string text)
        {
            this._nextButton.Text = text;
        }

        public string NextButtonText
        {
            get { return _nextButton.Text; }
        }

        /// <summary>
        /// Skips the debounce, so code can advance the wizard directly.
        /// </summary>
        public void DoNext()
        {
            var args = new Solletra.Win.Forms.SnEventArgs.DialogResultEventArgs(
                AnalysisCreationWizardStep.NextDialogResult);

            var hasClickHandler = OnNextButtonClicked(args);

            HandleClick(hasClickHandler, args);
        }
        
        private void _nextButton_Click(object sender, EventArgs e)
        {
            if ((DateTime.Now - dateTimeButtonLastClicked).TotalMilliseconds < MS_REQUIRED_BETWEEN_CLICKS) 
                return;
            dateTimeButtonLastClicked = DateTime.Now;
            
            DoNext();
        }

        /// <summary>
        /// Returns whether any subscriber existed, not whether it acted; HandleClick uses this to
        /// decide on the fallback close.
        /// </summary>
        protected virtual bool OnNextButtonClicked(Solletra.Win.Forms.SnEventArgs.DialogResultEventArgs args)
        {
            var handler = NextButtonClicked;
            if (handler != null)
            {
                handler(this, args);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Passing true disables the Back button and false enables it.
        /// </summary>
        public void SetDisableStateBackButton(bool showNotHide)
        {
            _backButton.Enabled = !showNotHide; 
        }

        public void DoBack()
        {
            var args = new Solletra.Win.Forms.SnEventArgs.DialogResultEventArgs(
                AnalysisCreationWizardStep.BackDialogResult);

            var hasClickHandler = OnBackButtonClicked(args);

            HandleClick(hasClickHandler, args);
        }

        private void _backButton_Click(object sender, EventArgs e)
        {
            if ((DateTime.Now - dateTimeButtonLastClicked).TotalMilliseconds < MS_REQUIRED_BETWEEN_CLICKS)
                return;
            dateTimeButtonLastClicked = DateTime.Now;

            DoBack();
        }

        protected virtual bool OnBackButtonClicked(Solletra.Win.Forms.SnEventArgs.DialogResultEventArgs args)
        {
            var handler = BackButtonClicked;
            if (handler != null)
            {
                handler(this, args);
                return true;
            }
            return false;
        }

        private void HandleClick(bool hasClickHandler, Solletra.Win.Forms.SnEventArgs.DialogResultEventArgs args)
        {
            // Runs only when the event had no subscribers, so subscribed handlers own navigation.
            if (!hasClickHandler && HostFormOptional != null)
            {
                HostFormOptional.DialogResult = args.Result;
                HostFormOptional.Close();
                HostFormOptional = null;
            }
        }

        private void WizardStepNavButtonsControl_Paint(object sender, PaintEventArgs e)
        {
            // With the default 35-pixel button height, diam is 15 and dotDiam is floor(15 × 0.6) =
            // 9.
            int diam = _backButton.Height - 20;
            int dotDiam = (int)Math.Floor(diam * .6);
            Drawing.Wizard.DrawWizardDots(e, this.ClientSize, diam, dotDiam, _currentPageIdx-1, _totalPages);
        }

        protected override void OnResize(EventArgs e)
        {
            // Repaints so the dots are redrawn against the new client size.
            base.OnResize(e);
            this.Invalidate();
        }
    }
}
