/*
 * Runs a delegate on a worker thread while a modal box is open, and keeps the box invisible unless
 * the work takes longer than 150 ms. When the work ends, Finished stores any exception and posts
 * Close to the UI thread. ShowDialog then rethrows the stored exception wrapped in
 * TargetInvocationException once the dialog has closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Solletra.Win.Forms
{
	public class WaitBox : SnFormBase
	{
		private System.ComponentModel.IContainer components = null;
		private PictureBox _statusSpinner;
		private LabelControl _statusMessage;
		/// <summary>
		/// Written on the worker thread and read only after ShowDialog returns.
		/// </summary>
		private Exception _error;

		public static DialogResult ShowDialog(string message, bool showSpinner, MethodInvoker processWhileWaiting)
		{
			using (WaitBox box = new WaitBox(message, showSpinner, processWhileWaiting))
			{
				DialogResult dialogResult = box.ShowDialog();
				// The worker's exception surfaces on the calling thread, with the original
				// exception as the inner exception.
				if (box._error != null)
					throw new TargetInvocationException(box._error);
				return dialogResult;
			}
		}
		public static T Get<T>(string message, bool showSpinner, System.Func<T> retriever)
		{
			// The closure writes the result; if the work fails, ShowDialog throws and nothing is
			// returned.
			T ret = default(T); 
			ShowDialog(message, showSpinner, () =>
			{
				ret = retriever();

			});
			return ret;
		}
		private MethodInvoker ToProcess { get; set; }
		private WaitBox(string message, bool showSpinner, MethodInvoker processWhileWaiting)
		{
			SnAssert.NotNull(message, processWhileWaiting);
			// The box starts fully transparent so that work which finishes quickly never shows it.
			Opacity = 0;
			_statusMessage.Text = message;
			ToProcess = processWhileWaiting;

			if (showSpinner)
				_statusSpinner.Visible = true;
		}
		private void WaitBox_Load(object sender, EventArgs e)
		{
			// Blocks the UI thread for at most 150 ms; if the work is still running, the box
			// becomes visible.
			if (!ToProcess.BeginInvoke(Finished, new object[] { }).AsyncWaitHandle.WaitOne(150, false))
				Opacity = 100;
		}

		private void Finished(IAsyncResult result)
		{
			try
			{
				this.ToProcess.EndInvoke(result);
			}
			catch (Exception ex)
			{
				_error = ex;
			}
			// Finished runs on the worker thread, so Close is marshalled to the form's thread.
			BeginInvoke((MethodInvoker)(delegate { Close(); }));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		protected override void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitBox));
			this._statusSpinner = new System.Windows.Forms.PictureBox();
			this._statusMessage = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this._statusSpinner)).BeginInit();
			this.SuspendLayout();
			// 
			// _statusSpinner
			// 
			this._statusSpinner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._statusSpinner.Image = ((System.Drawing.Image)(resources.GetObject("_statusSpinner.Image")));
			this._statusSpinner.Location = new System.Drawing.Point(312, 14);
			this._statusSpinner.Name = "_statusSpinner";
			this._statusSpinner.Size = new System.Drawing.Size(36, 36);
			this._statusSpinner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this._statusSpinner.TabIndex = 4;
			this._statusSpinner.TabStop = false;
			this._statusSpinner.Visible = false;
			// 
			// _statusMessage
			// 
			this._statusMessage.Location = new System.Drawing.Point(12, 14);
			this._statusMessage.Name = "_statusMessage";
			this._statusMessage.Size = new System.Drawing.Size(294, 39);
			this._statusMessage.TabIndex = 5;
			this._statusMessage.Text = "[Status set in code]";
			// 
			// WaitBox
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(360, 62);
			this.ControlBox = false;
			this.Controls.Add(this._statusMessage);
			this.Controls.Add(this._statusSpinner);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WaitBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Please Wait...";
			this.Load += new System.EventHandler(this.WaitBox_Load);
			((System.ComponentModel.ISupportInitialize)(this._statusSpinner)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
