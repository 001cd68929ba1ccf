/*
 * Runs a multi-step analysis wizard inside one form: LoadContext takes the steps, a position
 * reporter, an object to dispose when the form is disposed and the cancellation prompt text, and
 * adds one navigation page per step. SetCurrentStep runs a step's DoIt, then shows its title,
 * buttons and page; a failure is logged and reported, and the form closes without asking. The Next
 * and Back buttons and their Alt hotkeys never switch pages themselves: they ask the step's
 * control for consent, call BeforeTransition and set the step's Result. The form also serves as a
 * wait service through its splash screen manager and reports a minimum size built from its pages.
 */
using Solletra.IncuCyte.Win.Analysis.Creation.Steps;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls;
using Solletra.IncuCyte.Win.Mvvm.Services.Common;
using Solletra.Mvvm.Services;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Win.Analysis.Creation.StepResults;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Views
{
  public partial class AnalysisCreationWizardMainForm : Form, IWaitService, IWindowView
  {
    private Func<AnalysisCreationWizardStepPositionReport> StepPositionReporter;
    private AnalysisCreationWizardStep[] Steps;
    /// <summary>
    /// The Designer's Dispose clears this before disposing it, so a second Dispose call does not
    /// dispose it again.
    /// </summary>
    private IDisposable DisposeOnCloseIfNotNull;
    /// <summary>
    /// Stays true only until the first SetCurrentStep, which shows the first step without a wait
    /// indicator and without marking unsaved changes.
    /// </summary>
    private bool FirstLoad;
    private string _cancellationMessage;

    public DialogResult Result { get; private set; }

    private AnalysisCreationWizardStep CurrentStep;

    public event Action StepComplete = () => { };

    /// <summary>
    /// No edits are tracked; this turns true once a later step is shown or Next is accepted.
    /// </summary>
    public bool HasUnsavedChanges
    {
      get { return _hasPassedFirstStep; }
    }

    /// <summary>
    /// SetCurrentStep sets this on failure so closing skips the cancellation prompt.
    /// </summary>
    public bool IgnoreUnsavedChangesOnClose { get; set; }

    /// <summary>
    /// wire event handlers
    /// </summary>
    public AnalysisCreationWizardMainForm()
    {
      InitializeComponent();

      Text = "Launch Analysis";

      FirstLoad = true;
      Load += AnalysisCreationWizardMainForm_Load;
      FormClosed += AnalysisCreationWizardMainForm_FormClosed;
      _navButtonsControl.NextButtonClicked += NextClicked;
      _navButtonsControl.BackButtonClicked += BackClicked;
      _navFrame.SelectedPageChanged += _navFrame_SelectedPageChanged;
    }

    private void _navFrame_SelectedPageChanged(object sender, DevExpress.XtraBars.Navigation.SelectedPageChangedEventArgs e)
    {
      // Page changes before any step is set are ignored.
      if (CurrentStep == null) return;

      CurrentStep.TransitionCompleted();
    }

    public void LoadContext(Func<AnalysisCreationWizardStepPositionReport> aStepPositionReporter,
      IEnumerable<AnalysisCreationWizardStep> aSteps, IDisposable aDisposeOnCloseIfNotNull, string cancellationMessage)
    {
      StepPositionReporter = aStepPositionReporter;
      Steps = aSteps.ToArray();
      DisposeOnCloseIfNotNull = aDisposeOnCloseIfNotNull;

      // Pages must be in the frame before DoSetCurrentWizardFrame can select one, and before
      // MinimumViewSize can measure them.
      var navPages = Steps.Select(s => s.GetNavPage()).ToArray();
      _navFrame.Pages.Clear();
      _navFrame.Pages.AddRange(navPages);

      MinimumSize = ((IWindowView)this).MinimumViewSize;

      _cancellationMessage = cancellationMessage;
    }

    /// <summary>
    /// Returns false when the step failed to load; by then the form has been asked to close.
    /// </summary>
    public bool SetCurrentStep(AnalysisCreationWizardStep aStep)
    {
      try
      {
        SnAssert.NotNull(aStep);
        DoSetCurrentStep(aStep);
      }
      catch (Exception ex)
      {
        Solletra.Log.GUILogger.Instance.WriteLog(ex);

        // Bubble this exception to the user and cancel the wizard.
        ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().WizardPageLoadError(this, ex);
        IgnoreUnsavedChangesOnClose = true;
        Close();
        return false;
      }

      return true;
    }


    private bool _hasPassedFirstStep;
    private void DoSetCurrentStep(AnalysisCreationWizardStep aStep)
    {
      if (FirstLoad)
      {
        FirstLoad = false;
        DoSetCurrentStepCore(aStep);
        return;
      }

      _hasPassedFirstStep = true;
      IWaitService waitService = this;
      try
      {
        // Nav buttons stay disabled while DoIt runs, so no second transition can start; the
        // finally block restores them and hides the indicator even when DoIt throws, and the
        // exception still reaches SetCurrentStep.
        _navButtonsControl.Enabled = false;
        waitService.ShowIndicator("");
        DoSetCurrentStepCore(aStep);
      }
      finally
      {
        waitService.HideIndicator();
        _navButtonsControl.Enabled = true;
      }
      
    }

    private void DoSetCurrentStepCore(AnalysisCreationWizardStep aStep)
    {
      // DoIt runs before any display change, so if it throws the previous step's title and page
      // remain on screen.
      aStep.DoIt();
      DoSetCurrentWizardFrame(aStep);
    }

    private void DoSetCurrentWizardFrame(AnalysisCreationWizardStep aStep)
    {
      _stepTitle.StepTitle = aStep.Title;
      _stepTitle.StepDescription = aStep.Description;
      // Back is disabled exactly on the first step.
      _navButtonsControl.SetDisableStateBackButton(aStep.IsFirstStep);

      if (aStep.IsLastStep)
      {
        _navButtonsControl.SetNextButtonText("&Finish");
      }
      else
      {
        _navButtonsControl.SetNextButtonText("&Next");
      }

      RefreshPositionReport();

      // CurrentStep is assigned before SelectedPage so the SelectedPageChanged handler calls
      // TransitionCompleted on the new step, not the old one.
      CurrentStep = aStep;

      var navPage = aStep.GetNavPage();
      _navFrame.SelectedPage = navPage;
    }

    private void BackClicked(object sender, Solletra.Win.Forms.SnEventArgs.DialogResultEventArgs e)
    {
      TryGoPrevious();
    }
    
    private void TryGoPrevious()
    {
      // If the step's control refuses, nothing changes and the current step stays.
      if (!CurrentStep.GetWizardStepControl().IsOkToGoBackMessaged()) return;
      CurrentStep.BeforeTransition();
      CurrentStep.Result = new MovePreviousWizardStepResult();
    }

    private void NextClicked(object sender, Solletra.Win.Forms.SnEventArgs.DialogResultEventArgs e)
    {
      TryGoNext();
    }

    private void TryGoNext()
    {
      if (!CurrentStep.GetWizardStepControl().IsOkToProceedMessaged()) return;
      // Accepting Next marks unsaved changes even when the next step is not shown yet.
      _hasPassedFirstStep = true;
      CurrentStep.BeforeTransition();
      CurrentStep.Result = new CompleteWizardStepResult();
    }

    void IWaitService.ShowIndicator(string description)
    {
      ((IWaitService)this).HideIndicator();
      _waitSplashScreenManager.ShowWaitForm();
      _waitSplashScreenManager.SetWaitFormDescription(description);
    }

    void IWaitService.ShowCancelableIndicator(string description, Action onCancel)
    {
      ((IWaitService)this).ShowIndicator(description);
      _waitSplashScreenManager.SendCommand(IncuCyteWaitForm.WaitFormCommand.SetCancelAction, onCancel);
    }

    System.Threading.Tasks.Task<bool> IWaitService.ShowProgress(Solletra.FlowControl.IIncrementalProcess process, string description, bool showTimeEstimate)
    {
      throw new NotSupportedException();
    }

    void IWaitService.HideIndicator()
    {
      if (_waitSplashScreenManager.IsSplashFormVisible)
        _waitSplashScreenManager.CloseWaitForm();
    }

    void IWaitService.LockScreen()
    {
      // Only navigation is disabled; the title control stays enabled.
      _navButtonsControl.Enabled = false;
      _navFrame.Enabled = false;
    }

    void IWaitService.UnlockScreen()
    {
      _navButtonsControl.Enabled = true;
      _navFrame.Enabled = true;
    }

    /// <summary>
    /// This accounts for whichever page has the largest values for MinimumSize on any of its immediate children.
    /// It adds to this overall dimension the delta changes in the size of the Form and the NavigationFrame.
    /// </summary>
    Size IWindowView.MinimumViewSize
    {
      get
      {
        // Example: page children with minimum sizes 800x400 and 600x500 give 800x500; with the
        // form at 1264x661 and the frame at 1239x487 the chrome adds 25x174, giving 825x674; the
        // form's 1210x39 minimum then raises the width, giving 1210x674.
        Size minSize = Size.Empty;

        foreach(var page in _navFrame.Pages)
        {
          foreach (var control in page.Controls)
          {
            var directChild = control as Control;
            if (directChild == null)
              continue;

            // Children whose MinimumSize is 0x0 place no constraint.
            if (directChild.MinimumSize.IsEmpty)
              continue;

            int maxWidth = Math.Max(minSize.Width, directChild.MinimumSize.Width);
            int maxHeight = Math.Max(minSize.Height, directChild.MinimumSize.Height);
            minSize = new Size(maxWidth, maxHeight);
          }
        }

        // Frame-to-form margins are added only when some child set a minimum.
        if (minSize != Size.Empty)
        {
          minSize.Width += Width - _navFrame.Width;
          minSize.Height += Height - _navFrame.Height;
        }

        // The current MinimumSize acts as a floor, so assigning this result in LoadContext never
        // shrinks the form's minimum.
        if (MinimumSize != Size.Empty)
        {
          if (MinimumSize.Width != 0)
            if (MinimumSize.Width > minSize.Width)
              minSize.Width = MinimumSize.Width;

          if (MinimumSize.Height != 0)
            if (MinimumSize.Height > minSize.Height)
              minSize.Height = MinimumSize.Height;
        }

        this.IcSizeToWorkingArea();
        return minSize;
      }
    }

    bool IWindowView.AllowResizing
    {
      get
      {
        return true;
      }
    }

    bool IWindowView.AllowMinimize
    {
      get { return true; }
    }

    bool IWindowView.AllowMaximize
    {
      get { return true; }
    }

    bool IWindowView.ShowInTaskbar
    {
      get
      {
        return true;
      }
    }

    public void RefreshPositionReport()
    {
      // Does nothing before LoadContext supplies a reporter.
      if (StepPositionReporter == null) return;
      var positionReport = StepPositionReporter();
      _navButtonsControl.SetPostionReport(positionReport);
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      var completionInitial = getStepCompletionTextHotkey();
      // Alt+B is consumed even on the first step, where it does nothing.
      if (keyData == (Keys.B | Keys.Alt))
      {
        if (!CurrentStep.IsFirstStep)
          TryGoPrevious();
        return true;
      }

      // The hotkey follows the Next button's mnemonic: Alt+N for "&Next", Alt+F for "&Finish".
      if (completionInitial != Keys.None && keyData == (completionInitial | Keys.Alt))
      {
        TryGoNext();
        return true;
      }
      return base.ProcessCmdKey(ref msg, keyData);
    }

    private Keys getStepCompletionTextHotkey()
    {
      // A null button text gives -1, which means no hotkey.
      int ampersandIndex = _navButtonsControl.NextButtonText?.IndexOf("&") ?? -1;
      string buttonChar =
        ampersandIndex > -1
          ? Convert.ToString(_navButtonsControl.NextButtonText.ElementAt(ampersandIndex + 1))
          : "";
      if (buttonChar == "")
        return Keys.None;

      var keyChar = char.ToUpperInvariant(Convert.ToChar(buttonChar));
      // Keys values for letters match the uppercase character codes, so 'N' casts to Keys.N.
      return (Keys)keyChar;
    }

    protected override void OnVisibleChanged(EventArgs e)
    {
      base.OnVisibleChanged(e);
      // Lets the current step react when the form is shown or hidden.
      if (CurrentStep != null)
        CurrentStep.MainWindowVisibleChanged(Visible);
    }

    private void AnalysisCreationWizardMainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // The step's control can veto closing outright, before any confirmation.
      if (CurrentStep?.GetWizardStepControl()?.IsOkToCloseMessaged() == false)
      {
        e.Cancel = true;
        return;
      }

      if (!IgnoreUnsavedChangesOnClose && _hasPassedFirstStep)
      {
        // Only a last step with a non-cancel Result closes without a prompt; otherwise
        // ConfirmCancellingWizard decides, and a false answer keeps the form open.
        if (!CurrentStep.IsLastStep || CurrentStep.Result == null || CurrentStep.Result.IsCancel)
          e.Cancel = !ServiceContainer.Default
            .GetRequiredService<IAnalysisJobMessageService>()
            .ConfirmCancellingWizard(this, _cancellationMessage);
      }
    }

    private void AnalysisCreationWizardMainForm_Load(object sender, EventArgs e)
    {
      // The form is registered with FormWindowService while loaded and unregistered once closed.
      FormWindowService<AnalysisCreationWizardMainForm>.Register(this);
    }

    private void AnalysisCreationWizardMainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      FormWindowService<AnalysisCreationWizardMainForm>.Unregister(this);
    }
  }
}
