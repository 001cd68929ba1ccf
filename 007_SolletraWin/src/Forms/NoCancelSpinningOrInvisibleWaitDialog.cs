/*
 * Runs an action on a BackgroundWorker while showing a small spinner form, or a fully transparent
 * one, that the user cannot cancel and that closes itself when the work ends. OnLoad sets the wait
 * cursor, applies transparency, positions the form and starts the worker; DoWork runs the action
 * and stores anything it throws in Exception on the UI thread; RunWorkerCompleted closes the form;
 * OnClosed restores the cursor. After the dialog closes, Exception is null if the action finished
 * and otherwise holds what it threw.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace Solletra.Win.Forms
{
	public class NoCancelSpinningOrInvisibleWaitDialog : SnFormBase
	{
		System.Action _action;
		System.Windows.Forms.Control _centerOnMe;
		bool _invisible;
		System.Windows.Forms.Cursor _originalCursor;

		public System.Exception Exception
		{
			get; private set;
		}
		
		/// <summary>
		/// aCenterOnMe may be null, in which case the form centers on its parent; aInvisible sets
		/// opacity to 0 while keeping the same flow.
		/// </summary>
		public NoCancelSpinningOrInvisibleWaitDialog(System.Action aAction, System.Windows.Forms.Control aCenterOnMe, bool aInvisible = false)
		{
			_action = aAction;
			_centerOnMe = aCenterOnMe;
			_invisible = aInvisible;
			_originalCursor = null;
			Exception = null;
		}
		
		/// <summary>
		/// The action is null here, so running it throws and that exception is what Exception ends
		/// up holding.
		/// </summary>
		public NoCancelSpinningOrInvisibleWaitDialog() : this(null, null)
		{
		}

		/// <summary>
		/// Handles OnLoad events.  Base class behavior must be called.
		/// </summary>
		/// <param name="e">Event args</param>
		protected override void OnLoad(EventArgs e)
		{
			// The base class requires its OnLoad to run first; the worker starts only after
			// positioning so the form is placed before it can close.
			base.OnLoad(e);
			
			_originalCursor = this.Cursor;
			this.Cursor = CursorChangeRestorer.DefaultCursor;
			
			if (_invisible)
			{
                Opacity = 0;
			}
			
			if (_centerOnMe != null)
			{
				CenterOnControl(_centerOnMe);
			} else {
				CenterToParent();
			}
			
			_backgroundWorker.RunWorkerAsync();
		}

		/// <summary>
		/// _originalCursor is null when OnLoad never ran, and then the cursor is left as is.
		/// </summary>
		protected override void OnClosed(System.EventArgs e)
		{
			if (_originalCursor != null)
			{
				this.Cursor = _originalCursor;
			}
			
			base.OnClosed(e);
		}
		
		void _backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			try
			{
				_action();
			} catch (System.Exception ex) {
				// Invoke blocks the worker until the UI thread has stored the exception, so
				// Exception is set before RunWorkerCompleted closes the form.
				Invoke(new System.Action(() =>
				                         {
				                         	Exception = ex;
				                         }));
			}
		}

		/// <summary>
		/// Raised on the UI thread after DoWork returns, whether the action succeeded or failed.
		/// </summary>
		void _backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			base.Close();
		}
		
		/// <summary>
		/// The form is detached from any parent so Location is in screen coordinates, matching
		/// PointToScreen. Example: a 200x100 control whose center is at screen (400, 450) and a
		/// 100x100 form give (350, 400).
		/// </summary>
		private void CenterOnControl(System.Windows.Forms.Control control)
		{
			if (this.Parent != null)
			{
				this.Parent = null;
			}
			
			Size controlSize = control.Size;

			Point centerPoint = control.PointToScreen(new Point(controlSize.Width / 2, controlSize.Height / 2));

			Size formSize = this.Size;

			Point newFormLocation = new Point(centerPoint.X - (this.Size.Width / 2), centerPoint.Y - (this.Size.Height / 2));
			
			this.Location = newFormLocation;
		}

		#region - form designer stuff -

		private System.ComponentModel.IContainer components = null;
		private PictureBox _statusSpinnerPictureBox;
		private BackgroundWorker _backgroundWorker;
		private PanelControl _panel;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		protected override void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoCancelSpinningOrInvisibleWaitDialog));
			this._statusSpinnerPictureBox = new System.Windows.Forms.PictureBox();
			this._backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this._panel = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this._statusSpinnerPictureBox)).BeginInit();
			this._panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _statusSpinnerPictureBox
			// 
			this._statusSpinnerPictureBox.Anchor = System.Windows.Forms.AnchorStyles.None;
			this._statusSpinnerPictureBox.BackColor = System.Drawing.Color.White;
			this._statusSpinnerPictureBox.ErrorImage = ((System.Drawing.Image)(resources.GetObject("_statusSpinnerPictureBox.ErrorImage")));
			this._statusSpinnerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("_statusSpinnerPictureBox.Image")));
			this._statusSpinnerPictureBox.Location = new System.Drawing.Point(14, 14);
			this._statusSpinnerPictureBox.Name = "_statusSpinnerPictureBox";
			this._statusSpinnerPictureBox.Size = new System.Drawing.Size(70, 70);
			this._statusSpinnerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this._statusSpinnerPictureBox.TabIndex = 4;
			this._statusSpinnerPictureBox.TabStop = false;
			// 
			// _backgroundWorker
			// 
			this._backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this._backgroundWorker_DoWork);
			this._backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._backgroundWorker_RunWorkerCompleted);
			// 
			// _panel
			// 
			this._panel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this._panel.BackColor = System.Drawing.Color.White;
			this._panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this._panel.Controls.Add(this._statusSpinnerPictureBox);
			this._panel.Location = new System.Drawing.Point(0, 0);
			this._panel.Name = "_panel";
			this._panel.Size = new System.Drawing.Size(100, 100);
			this._panel.TabIndex = 5;
			// 
			// NoCancelSpinningOrInvisibleWaitDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(98, 98);
			this.ControlBox = false;
			this.Controls.Add(this._panel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "NoCancelSpinningWaitDialog";
			this.Opacity = 0.4D;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this._statusSpinnerPictureBox)).EndInit();
			this._panel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
