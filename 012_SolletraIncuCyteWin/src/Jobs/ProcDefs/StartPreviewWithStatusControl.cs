/*
 * Runs the preview panel and its status display. A preview starts from the flyout's start button,
 * using the Current/All toggle, or from the drop-down action button's three actions. Both routes
 * go through InitPreview and then raise PreviewClicked or PreviewSingleClicked to the host. The
 * host then drives progress in order: InitialzePreview with the stack size, SetStatusMessage for
 * each step, and PreviewTaskCompleted after each image. It ends the run with PreviewCompleted,
 * SetErrorState or SetCancelledState. _currentStatusMessage is the shared text that fills
 * _modeLabel and builds StatusMessage, whose changes raise StatusMessageChanged.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Models;
using Solletra.Win.Controls;
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.LookAndFeel;

namespace Solletra.IncuCyte.Win.Jobs.ProcDefs
{
	public partial class StartPreviewWithStatusControl : Controls.IcControlBase
	{
		public event ProgressChangedEventHandler ProgressChanged;

		protected virtual void OnProgressChanged( ProgressChangedEventArgs e )
		{
			if ( ProgressChanged != null )
			{
				ProgressChanged( this, e );
			}
		}

		private const string _CancelText = "Cancel";
		private int _periodCount;
		/// <summary>
		/// Receives the action list in the constructor and switches which preview and cancel
		/// actions the drop-down button offers, through SetMode.
		/// </summary>
		private StartPreviewWithStatusControlButtonManager _buttonManager;
		private const string _PreviewAllText = "Preview All";
		private const string _PreviewCurrentText = "Preview Current";
		private StartPreviewWithStatusControlActionList _actions = new StartPreviewWithStatusControlActionList();

		public event EventHandler StatusMessageChanged;

		public virtual void OnStatusMessageChanged( EventArgs e )
		{
			if ( StatusMessageChanged != null )
			{
				StatusMessageChanged( this, e );
			}
		}

		private System.Windows.Forms.Timer elipseTimer = new System.Windows.Forms.Timer();
		private string _simpleStatusMessage = string.Empty;
		/// <summary>
		/// Each image in the stack gets this many progress-bar units, so a stack of 4 gives a bar
		/// maximum of 60.
		/// </summary>
		private const int _progressBarStepsPerAction = 15;

		/// <summary>
		/// These start with a no-op handler, so BeginPreview and CancelPreview can invoke them
		/// without checking for subscribers.
		/// </summary>
		public event Action PreviewClicked = () => { };
		public event Action PreviewSingleClicked = () => { };
		public event Action CancelClicked = () => { };
		/// <summary>
		/// One-based index of the image being analysed, shown as "{index} of {total}".
		/// PreviewTaskCompleted caps it at the stack size, and PreviewCompleted resets it.
		/// </summary>
		private int _currentTaskVal = 1;
		private int _totalStackSize;
		private bool _training;
		private string _trainingImageCollectionName = "";
		private string _processingImageCollectionName = "";
		private string _currentStatusMessage = "";

		public StartPreviewWithStatusControl()
		{
			// Each 500 ms tick refreshes the mode label and nudges the progress bar forward.
			elipseTimer.Interval = 500;
			elipseTimer.Tick += elipseTimer_Tick;

			var barManager = new DevExpress.XtraBars.BarManager();
			var action1 = new StartPreviewWithStatusControlAction( barManager, _PreviewCurrentText, _previewCurrent_Click );
			var action2 = new StartPreviewWithStatusControlAction( barManager, _PreviewAllText, _previewAll_Click );
			var action3 = new StartPreviewWithStatusControlAction( barManager, _CancelText, _cancel_Click );
			// The actions are passed in the order current, all, cancel, and the first three
			// SetMode flags line up with them. The initial mode enables both preview actions and
			// neither cancelling state.
			_buttonManager = new StartPreviewWithStatusControlButtonManager( _actionButton, action1, action2, action3, barManager );
			_buttonManager.SetMode( true, true, false, false );

			InitializeStyles();
		}

		private void InitializeStyles()
		{
			_currentOrAllToggle.UpdatePalette( SnRoundTogglePresetColorPalettes.SnRoundToggleSwitchPalette );
		}

		public string StatusMessage
		{
			get
			{
				return _simpleStatusMessage;
			}
			private set
			{
				// The event is raised only when the text really changes, so repeating the same
				// status stays quiet.
				if ( value != _simpleStatusMessage )
				{
					_simpleStatusMessage = value;
					OnStatusMessageChanged( new EventArgs() );
				}
			}
		}

		#region Preview Methods
		public bool IsPreviewing { get; set; }
		public bool IsPreviewingAll { get; set; }
		public bool IsPreviewingSingle { get; set; }
		#endregion

		#region Status Messaging
		void elipseTimer_Tick( object sender, EventArgs e )
		{
			_periodCount++;

			// The counter cycles through 0, 1 and 2, one value per tick.
			if ( _periodCount > 2 )
			{
				_periodCount = 0;
			}
			UpdateStatus();
			// The bar may creep only up to the current image's share, so ticks never eat into the
			// next image. For example, on image 2 it stops at 30.
			if ( _progressBar.Position < _progressBarStepsPerAction * _currentTaskVal )
			{
				PerformProgressStep();
			}
		}

		public void SetImageCollectionNames( string trainingImageCollectionName, string processingImageCollectionName )
		{
			_trainingImageCollectionName = trainingImageCollectionName;
			_processingImageCollectionName = processingImageCollectionName;
		}

		private void UpdateStatus()
		{
			_modeLabel.Text = _currentStatusMessage;
		}
		#endregion

		#region Events
		protected override void OnResize( EventArgs e )
		{
			base.OnResize( e );

			// Keeps the action button horizontally centred whenever the control is resized.
			_actionButton.Location = new System.Drawing.Point( ( this.Width - _actionButton.Width ) / 2, _actionButton.Location.Y );
		}

		private void ManageProcessingInfo()
		{
			// The stack label and image count appear only outside training mode, and only while
			// the progress panel is enabled.
			_procStackLabel.Visible = _imageCountFeedback.Visible = !_training && _progressPanel.Enabled;
		}

		protected override void OnLoad( EventArgs e )
		{
			base.OnLoad( e );

			// This runs at load rather than in the constructor because the control only has a
			// top-level form once it is placed on one.
			_buttonManager.SetBarManagerForm( TopLevelControl );

			SetUnpreviewedStatus();
			UpdateStatus();
			UpdateMessaging( true );
			ShowProgress( false );
		}
		#endregion

		#region Actions

		private void _previewCurrent_Click( object sender, EventArgs e )
		{
			IsPreviewingAll = false;
			IsPreviewingSingle = true;

			BeginPreviewSingle();
		}

		private void _previewAll_Click( object sender, EventArgs e )
		{
			IsPreviewingAll = true;
			IsPreviewingSingle = false;

			BeginPreview();
		}

		private void _cancel_Click( object sender, EventArgs e )
		{
			CancelPreview();
		}
		#endregion

		#region Preview Methods
		/// <summary>
		/// This setup is shared by both start paths. It marks the control as previewing, switches
		/// the button to its cancel mode, and shows the progress labels before the host is
		/// notified.
		/// </summary>
		private void InitPreview()
		{
			IsPreviewing = true;
			_buttonManager.SetMode( false, false, true, false );
			_currentStatusMessage = "Initializing";
			StatusMessage = _currentStatusMessage;
			UpdateStatus();
			ShowProgress( true );
			_progressPanel.Enabled = true;
			ManageProcessingInfo();
		}

		private void BeginPreview()
		{
			InitPreview();
			PreviewClicked();
		}

		private void BeginPreviewSingle()
		{
			InitPreview();
			PreviewSingleClicked();
		}

		private void CancelPreview()
		{
			// Cancelling when no preview is running does nothing, so repeated clicks raise
			// CancelClicked only once.
			if ( IsPreviewing == false ) return;

			IsPreviewing = false;
			_buttonManager.SetMode( false, false, false, true );
			_currentStatusMessage = "Cancelling";
			StatusMessage = _currentStatusMessage;
			UpdateStatus();
			ShowProgress( true );
			_imageCountFeedback.Visible = false;
			_procStackLabel.Visible = false;
			_imageCollectionLabel.Visible = false;
			CancelClicked();
		}

		public void ManagePreviewButton( bool enableAll, bool enableCurrent, bool cancelling )
		{
			// IsPreviewing takes the third flag, so a running preview keeps its cancel action
			// whatever the host asks for.
			_buttonManager.SetMode( enableAll, enableCurrent, IsPreviewing, cancelling );

			if ( IsPreviewing == true )
			{
				if ( cancelling == true )
				{
					SetCancellingStatus();
				}
				else
				{
					UpdateMessagingAndStatus( true );
				}
				return;
			}

			// If the control is idle, being able to preview Current means the current item is
			// un-previewed. Cancelling comes next. Anything else counts as already previewed.
			if ( enableCurrent == true )
			{
				SetUnpreviewedStatus();
			}
			else if ( cancelling )
			{
				SetCancellingStatus();
			}
			else
			{
				SetPreviewedStatus();
			}
		}

		private void SetCancellingStatus()
		{
			var formatS = "Cancelling {0}. {1}";
			var s  = "";
			// While training, the message adds a request for patience. For a plain preview, the
			// second slot is empty.
			if ( _training )
			{
				s = formatS.FormatSafe( "Phase Model Training", "Please be patient..." );
				
			}
			else
			{
				s = formatS.FormatSafe( "Preview", "" );
			}
			_currentStatusMessage = s;
			StatusMessage = _currentStatusMessage;
			UpdateStatus();
		}

		private void SetPreviewedStatus()
		{
			_currentStatusMessage = "Previewed";
			// A range of 0 to 1 with the position at 1 draws a full bar for an item that is
			// already previewed.
			_progressBar.Properties.Minimum = 0;
			_progressBar.Properties.Maximum = 1;
			_progressBar.Position = 1;

			UpdateMessagingAndStatus( true );
			_startPreviewBtn.Visible = true;
			_cancelPreviewBtn.Visible = false;

			OnProgressChanged( new ProgressChangedEventArgs( 100 ) );
		}

		private void SetUnpreviewedStatus()
		{
			// The reset runs only while the action button is enabled. Otherwise the previous
			// status text stays, but the messaging is still refreshed.
			if ( _actionButton.Enabled == true )
			{
				_currentStatusMessage = "Un-previewed";
				_progressBar.Properties.Minimum = 0;
				_progressBar.Position = 0;
			}
			UpdateMessagingAndStatus( true );
			_startPreviewBtn.Visible = true;
			_cancelPreviewBtn.Visible = false;

			OnProgressChanged( new ProgressChangedEventArgs( 100 ) );
		}

		private void UpdateMessagingAndStatus( bool showImageCount )
		{
			UpdateStatus();
			UpdateMessaging( showImageCount );
		}

		public void SetTrainingMode( bool training )
		{
			_training = training;
			// Training shows the indeterminate marquee in place of the stepped bar, which is why
			// PerformProgressStep does nothing while training.
			_marqueeBar.Visible = _training;
			_progressBar.Visible = !_training;
			ManageProcessingInfo();
			ManageCollectionInfo();
		}

		private void ManageCollectionInfo()
		{
			if (_training)
			{
				_imageCollectionLabel.Text = _trainingImageCollectionName;
			}
			else
			{
				_imageCollectionLabel.Text = _processingImageCollectionName;
			}
		}

		private delegate void DoPerformStep();
		private void PerformProgressStep()
		{
			if ( _training ) return;
			_progressBar.PerformStep();
			_progressBar.Update();
		}

		public void InitialzePreview( int stackSize )
		{
			_progressBar.Properties.Minimum = 1;
			// For example, a stack of 3 gives a range of 1 to 45, moved one unit at a time by the
			// timer.
			_progressBar.Properties.Maximum = stackSize * _progressBarStepsPerAction;
			_progressBar.Properties.Step = 1;
			_progressBar.Position = 1;

			_totalStackSize = stackSize;

			UpdateMessaging( true );
		}

		public void PreviewTaskCompleted()
		{
			// This jumps the bar to the end of the finished image's share. For example, on image 2
			// at position 22, inc is 8, which lands the bar on 30.
			int inc = _progressBarStepsPerAction * _currentTaskVal - _progressBar.Position;
			_progressBar.Properties.Step = inc;
			PerformProgressStep();
			// The step goes back to 1 so that timer ticks keep their small increments.
			_progressBar.Properties.Step = 1;

			_currentTaskVal++;
			// On the last image the counter stays at the total, so the display reads "3 of 3" and
			// never "4 of 3".
			_currentTaskVal = Math.Min( _currentTaskVal, _totalStackSize );

			UpdateMessaging( true );
		}

		private void UpdateMessaging( bool showImageCount )
		{
			if ( showImageCount == true )
			{

				_imageCountFeedback.Text = "{0} of {1}".FormatSafe( _currentTaskVal, _totalStackSize );
				// This produces text such as "Analyzing image 2 of 3 (Initializing)".
				StatusMessage = "Analyzing image " + _imageCountFeedback.Text + " (" + _currentStatusMessage + ")";
			}
			else
			{
				StatusMessage = _currentStatusMessage;
			}
		}

		public void PreviewCompleted()
		{
			IsPreviewing = false;
			Application.DoEvents();
			_buttonManager.SetMode( true, true, false, false );
			_progressBar.Properties.Step = 1;
			_currentStatusMessage = "Preview Completed";
			// The counter is reset so the next run starts counting again from image 1.
			_currentTaskVal = 1;
			ShowProgress( false );
			UpdateStatus();
			UpdateMessaging( true );
			// Stopping the timer here keeps later ticks from moving the bar or rewriting the label
			// after completion.
			elipseTimer.Stop();
			IsPreviewingSingle = IsPreviewingAll = false;
		}

		public void SetErrorState()
		{
			// This leaves training mode so the stepped bar and the processing labels come back for
			// the error display.
			SetTrainingMode( false );
			_currentStatusMessage = "Preview Error";
			_progressBar.Properties.Minimum = 0;
			_progressBar.Position = 0;
			UpdateStatus();
			UpdateMessaging( true );
		}

		public void SetCancelledState()
		{
			SetTrainingMode( false );
			_currentStatusMessage = "Preview Cancelled";
			_progressBar.Properties.Minimum = 0;
			_progressBar.Position = 0;
			UpdateStatus();
			// The image count is left out here, so StatusMessage reads just "Preview Cancelled".
			UpdateMessaging( false );
		}

		private void ShowProgress( bool enabled )
		{
			_imageCountFeedback.Visible = enabled;
			_procStackLabel.Visible = enabled;
			_imageCollectionLabel.Visible = enabled;
		}

		public void SetStatusMessage( string p )
		{
			// Each new status message moves the bar one unit, then restarts the timer so its next
			// tick comes a full interval later.
			PerformProgressStep();
			elipseTimer.Stop();

			if ( _training )
			{
				_currentStatusMessage = "Training with Phase Image Collection";
				StatusMessage = "Preparing Phase Analysis";
				UpdateMessagingAndStatus(false);
			}
			else
			{
				_currentStatusMessage = "{0}".FormatSafe( p );
				UpdateMessagingAndStatus(true);
			}
			
			elipseTimer.Start();
		}
		#endregion

		private void _hideAccordionElement_Click( object sender, EventArgs e )
		{
			_startPreviewFlyoutPanel.HidePopup();
		}

		#region Accordion Start Preview
		public void StartPreview( bool isPreviewAll )
		{
			// This public entry point follows the same paths as the drop-down actions, and also
			// swaps the flyout's start button for its cancel button.
			if ( isPreviewAll )
			{
				IsPreviewingAll = true;
				IsPreviewingSingle = false;
				BeginPreview();
			}
			else
			{ 
				IsPreviewingAll = false;
				IsPreviewingSingle = true;
				BeginPreviewSingle();
			}

			_startPreviewBtn.Visible = false;
			_cancelPreviewBtn.Visible = true;

			// Reports 0 to listeners as the run begins. The previewed, un-previewed and
			// flyout-cancel paths report 100.
			OnProgressChanged( new ProgressChangedEventArgs( 0 ) );
		}

		private void _startPreviewBtn_Click( object sender, EventArgs e )
		{
			// A checked toggle shows "All", so checked starts a preview of everything and
			// unchecked previews only the current item.
			StartPreview( _currentOrAllToggle.Checked );
		}

		private void _cancelPreviewBtn_Click( object sender, EventArgs e )
		{
			CancelPreview();

			OnProgressChanged( new ProgressChangedEventArgs( 100 ) );
		}

		#endregion
	}
}
