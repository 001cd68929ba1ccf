/*
 * Drives a step-by-step wizard over a context holding a step enumerator and a main form.
 * StartSteps subscribes to every step, loads the form, moves to the first step and shows the form.
 * When a step raises DidIt, its Result moves the enumerator and the new current step is shown; a
 * cancel result or running past the last step closes the form and records completion in the
 * context. Page requests jump the enumerator by name. Steps must be added to the enumerator before
 * StartSteps, since only steps present then are observed.
 */
using System;

using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Wizards
{
    public abstract class AnalysisCreationWizard
    {

        #region fields and properties

        /// <summary>
        /// Handed to the main form in LoadContext; null when the wizard has nothing to pass.
        /// </summary>
        private IDisposable DisposeOnCloseIfNotNull;

        protected abstract bool ShowMainFormNonModal { get; }

        #endregion fields and properties

        #region constructors

        protected AnalysisCreationWizard(AnalysisCreationWizardContext aContext, IDisposable aDisposeOnCloseIfNotNull)
        {
            Solletra.SnAssert.NotNull(new object[] { aContext });
            Context = aContext;
            DisposeOnCloseIfNotNull = aDisposeOnCloseIfNotNull;
        }

        #endregion constructors

        #region shared methods

        protected AnalysisCreationWizardContext Context { get; private set; }

        protected void StartSteps()
        {
            // Subscribing before the form loads or any step starts means no DidIt or page request
            // from a step goes unhandled.
            ObserveSteps();
            Context.MainForm.LoadContext(Context.GetPositionReport, Context.StepEnumerator.Steps, DisposeOnCloseIfNotNull, Context.CancellationMessage);
            // The enumerator starts before the first step, so this MoveNext is needed to make the
            // first step current.
            Context.StepEnumerator.MoveNext();
            StartCurrentStep();
            // The previous owner is kept to position or own the main form, while the context's
            // owner becomes the main form so later windows opened from the context sit over the
            // wizard.
            var windowOwner = Context.WindowOwner;
            Context.WindowOwner = Context.MainForm;
            if (ShowMainFormNonModal)
            {
                Context.MainForm.IcSizeToWorkingArea();
                if (windowOwner != null)
                {
                    Context.MainForm.CenterInWorkingArea(windowOwner);
                }
                Context.MainForm.Show();
            }
            else
            {
                Context.MainForm.IcSizeToWorkingArea();
                // ShowDialog blocks until the form closes; the non-modal branch returns right
                // after Show.
                Context.MainForm.ShowDialog(windowOwner);
            }
        }

        private void ObserveSteps()
        {
            foreach (var step in Context.StepEnumerator.Steps)
            {
                step.DidIt += S_DidIt;
                step.RequestPage += S_RequestPage;
            }
        }

        private void S_DidIt()
        {
            HandleCurrentStepDone();
        }

        private bool S_RequestPage(string page)
        {
            return HandlePageMoveRequest(page);
        }

        private bool StartCurrentStep()
        {
            var success = false;
            if (Context.StepEnumerator.Current != null)
            {
                success = Context.MainForm.SetCurrentStep(Context.StepEnumerator.Current);
            }
            else
            {
                // In this branch Current is null, so this always records true: the wizard ran past
                // its last step.
                Context.CompletedNotCanceled = Context.StepEnumerator.Current == null;
                Context.MainForm.Close();
                success = true;
            }
            return success;
        }

        private void HandleCurrentStepDone()
        {
            // A null Current means the enumerator already ran off the end; a cancel result ends
            // the wizard without moving.
            if (Context.StepEnumerator.Current != null && !Context.StepEnumerator.Current.Result.IsCancel)
            {
                Context.StepEnumerator.Current.Result.Move(Context.StepEnumerator);
                StartCurrentStep();
            }
            else
            {
                // True when the enumerator ran off the end, false when a cancel result on a live
                // step brought us here.
                Context.CompletedNotCanceled = Context.StepEnumerator.Current == null;
                Context.MainForm.Close();
            }
        }

        private bool HandlePageMoveRequest(string page)
        {
            // A failed GoTo returns false without touching the form; otherwise the result is
            // whether the form accepted the new step.
            return Context.StepEnumerator.GoTo(page) ? StartCurrentStep() : false;
        }

        #endregion shared methods

    }
}
