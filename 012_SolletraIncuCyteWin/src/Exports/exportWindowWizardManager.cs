/*
 * Drives a multi-form export wizard by holding one current form and passing its forward, back and
 * cancel buttons to that form's Next and Previous or to the cancel callback. MoveToForm hides the
 * current form and unsubscribes from it, then subscribes to and shows the new one. A form that
 * failed to load is sent straight back. Export and file-info requests go to callbacks given at
 * construction.
 */
using Solletra;
using Solletra.Win.Forms;
using Solletra.IncuCyte.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using System;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Exports.Sequences;

namespace Solletra.IncuCyte.Win.Exports
{
	public class ExportWindowWizardManager
	{
		Func<SequenceExportFileInfo, bool> _exportAction;
		IExportWizardForm _currentForm;
		Func<ExportFileInfoContext> _exportFileInfoAction;
		Action _cancelAction;
		IExportWizardForm _initial;

		public ExportWindowWizardManager(
			IExportWizardForm initial, 
			Func<SequenceExportFileInfo, bool> sequenceExportAction, 
			Func<ExportFileInfoContext> exportFileInfoAction, 
			Action cancelAction, 
			bool isSequence)
		{
			_initial = initial;
			_currentForm = initial;
			_exportAction = sequenceExportAction;
			_exportFileInfoAction = exportFileInfoAction;
			_cancelAction = cancelAction;
			IsSequence = isSequence;

			_currentForm.Form.ControlBox = false;
			StartListening();
		}

		void WizardControl_ForwardClicked()
		{
			_currentForm.Next();
		}

		void WizardControl_BackClicked()
		{
			_currentForm.Previous();
		}

		public void MoveToForm(IExportWizardForm form)
		{
			// Order matters: HideCurrent unsubscribes the old form before the switch, so its
			// buttons no longer reach this manager, and ShowCurrent then subscribes the new one.
			HideCurrent();
			_currentForm = form;
			_currentForm.Form.ControlBox = false;
			ShowCurrent();

			if (_currentForm.ErrorLoadingReturnToPrevious)
			{
				_currentForm.Previous();
			}
		}

		public void DoExport(SequenceExportFileInfo info)
		{
			// The form is hidden only when the export callback returns true; on false the current
			// form stays shown.
			if (_exportAction.Invoke(info))
			{	
				HideCurrent();
			}
		}

		public void DoCancel()
		{
			_cancelAction.Invoke();

			if (_currentForm != null)
			{
				_currentForm.Form.Close();
			}
		}

		void HideCurrent()
		{
			if (_currentForm == null)
			{
				return;
			}

			CenterOn = _currentForm.Form.Bounds.Center();

			StopListening();

			_currentForm.Form.Hide();
		}

		Point CenterOn { get; set; }

		public event Action CleanUpRelatedControls = () => { };

		void WizardControl_CancelClicked()
		{
			DoCancel();
		}

		void ShowCurrent()
		{
			if (_currentForm == null)
			{
				return;
			}

			StartListening();
			// Form_Load removes itself after running, so each ShowCurrent adds one handler that
			// plays the fade-in at most once.
			_currentForm.Form.Load += Form_Load;
			_currentForm.Form.CenterToCurrentScreen(_initial.Form);

			// Later forms are shown with the initial form as owner; the initial form itself is
			// shown without an owner.
			if (_currentForm != _initial)
			{
				_currentForm.Form.Show(_initial.Form);
			}
			else
			{
				_currentForm.Form.Show();
			}

		}

		void Form_Load(object sender, EventArgs e)
		{
			if (_currentForm == null)
			{
				return;
			}

			FormAnimator.AnimateWindow(_currentForm.Form.Handle, 250, FormAnimator.AnimateWindowFlags.AW_ACTIVATE | FormAnimator.AnimateWindowFlags.AW_BLEND);
			_currentForm.Form.Load -= Form_Load;
		}

		void StopListening()
		{
			if (_currentForm == null)
			{
				return;
			}

			_currentForm.WizardControl.ForwardClicked -= WizardControl_ForwardClicked;
			_currentForm.WizardControl.BackClicked -= WizardControl_BackClicked;
			_currentForm.WizardControl.CancelClicked -= WizardControl_CancelClicked;
		}

		void StartListening()
		{
			if (_currentForm == null)
			{
				return;
			}

			_currentForm.WizardControl.ForwardClicked += WizardControl_ForwardClicked;
			_currentForm.WizardControl.BackClicked += WizardControl_BackClicked;
			_currentForm.WizardControl.CancelClicked += WizardControl_CancelClicked;
		}

		public ExportFileInfoContext ExportFileInfoContext
		{
			// The callback runs on every read, so each access may return a different context.
			get { return _exportFileInfoAction.Invoke(); }
		}

		public string GetExportFileCountMessage(ISequenceProcessorFactory factory, ExportFilenameContext exportFilenameContext)
		{
			SnAssert.NotNull(factory);
			int count = factory.GetFileCount(exportFilenameContext);
			bool estimatedCount = factory.IsFileCountEstimated(exportFilenameContext);
			// An estimated count of 3 gives "≈3 files", and an exact count of 1 gives "1 file".
			return string.Format("{0}{1} file{2}", estimatedCount ? '\u2248'.ToString() : string.Empty, count, count > 1 ? "s" : string.Empty);
		}

		public bool IsMovie { get; set; }

		public bool IsSequence { get; private set; }

		public Control InitialForm 
		{ 
			get { return _initial.Form; } 
		}
	}
}
