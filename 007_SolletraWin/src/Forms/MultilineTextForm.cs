/*
 * Read-only text viewer with a Copy to Clipboard button and a Close button. LoadContext fills the
 * caption from an archive name and the text box from an error report; TextBoxText reads and writes
 * the same box. Closing through the button sets DialogResult to OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Solletra.Win.Forms
{
	public class MultilineTextForm : SnFormBase
	{
		/// <summary>
		/// The body is empty because the SnFormBase constructor calls the InitializeComponent
		/// override below.
		/// </summary>
		public MultilineTextForm()
		{
		}
		
		void _copyToClipboardButton_Click(object sender, EventArgs e)
		{
			Clipboard.SetText(TextBoxText);
		}

		public string TextBoxText
		{
			get
			{
				return _textBox.Text;
			}
			set
			{
				_textBox.Text = value;
			}
		}
		
		/// <summary>
		/// Example: archiveName "Data" gives the caption "Archive 'Data' Errors".
		/// </summary>
		public void LoadContext(string errorReport, string archiveName)
		{
			this.Text = string.Format("Archive '{0}' Errors", archiveName);
			TextBoxText = errorReport;
		}
		
		void _close_Click(object sender, EventArgs e)
		{
			// Set before Close so a caller of ShowDialog receives OK.
			DialogResult = DialogResult.OK;
			Close();
		}
		
		#region - form designer stuff -

		private System.ComponentModel.IContainer components = null;
		PanelControl panel1;
		SimpleButton _copyToClipboardButton;
		MemoEdit _textBox;
		private SimpleButton _close;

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
			this.panel1 = new DevExpress.XtraEditors.PanelControl();
			this._close = new DevExpress.XtraEditors.SimpleButton();
			this._copyToClipboardButton = new DevExpress.XtraEditors.SimpleButton();
			this._textBox = new DevExpress.XtraEditors.MemoEdit();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._textBox.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this._close);
			this.panel1.Controls.Add(this._copyToClipboardButton);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 253);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(576, 52);
			this.panel1.TabIndex = 0;
			// 
			// _close
			// 
			this._close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._close.Location = new System.Drawing.Point(489, 17);
			this._close.Name = "_close";
			this._close.Size = new System.Drawing.Size(75, 23);
			this._close.TabIndex = 2;
			this._close.Text = "Close";
			this._close.Click += new System.EventHandler(this._close_Click);
			// 
			// _copyToClipboardButton
			// 
			this._copyToClipboardButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this._copyToClipboardButton.Image = global::Solletra.Win.Properties.Resources.Copy_16x16;
			this._copyToClipboardButton.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this._copyToClipboardButton.Location = new System.Drawing.Point(216, 17);
			this._copyToClipboardButton.Name = "_copyToClipboardButton";
			this._copyToClipboardButton.Size = new System.Drawing.Size(133, 23);
			this._copyToClipboardButton.TabIndex = 0;
			this._copyToClipboardButton.Text = "&Copy to Clipboard";
			this._copyToClipboardButton.Click += new System.EventHandler(this._copyToClipboardButton_Click);
			// 
			// _textBox
			// 
			this._textBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this._textBox.Location = new System.Drawing.Point(0, 0);
			this._textBox.Name = "_textBox";
			this._textBox.Properties.ReadOnly = true;
			this._textBox.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this._textBox.Properties.WordWrap = false;
			this._textBox.Size = new System.Drawing.Size(576, 253);
			this._textBox.TabIndex = 1;
			// 
			// MultilineTextForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(576, 305);
			this.Controls.Add(this._textBox);
			this.Controls.Add(this.panel1);
			this.MinimumSize = new System.Drawing.Size(291, 190);
			this.Name = "MultilineTextForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._textBox.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
