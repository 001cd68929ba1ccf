/*
 * Dialog titled "New Analysis Definition" that hosts an ImageStackSetSelectorControl. After the
 * user confirms with the button or Enter, callers read SelectedImageStackSet.
 */
namespace Solletra.IncuCyte.Win.Jobs.ProcDefs
{
	using Forms;
	using IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
	using System;
	using System.Windows.Forms;


	public class NewProcDefForm : IcFormBase
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton okButton;
		private ImageStackSetSelectorControl _imageStackSelectorControl;

		public NewProcDefForm()
		{
			okButton.SetImageByText(true);
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// Setting DialogResult ends a modal ShowDialog. Hide keeps the form alive, so
			// SelectedImageStackSet can still be read afterwards.
			DialogResult = DialogResult.OK;
			Hide();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Hide();
		}

		/// <summary>
		/// Passed through from the child control, so it is null while no ProcDef is loaded there.
		/// </summary>
		public ProcDefImageStackSet SelectedImageStackSet => _imageStackSelectorControl.SelectedImageStackSet;

		#region Designer 
		protected override void InitializeComponent()
		{
			this.okButton = new DevExpress.XtraEditors.SimpleButton();
			this._imageStackSelectorControl = new Solletra.IncuCyte.Win.Jobs.ProcDefs.ImageStackSetSelectorControl();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(379, 168);
			this.okButton.MinimumSize = new System.Drawing.Size(75, 24);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 24);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "Continue...";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// _imageStackSelectorControl
			// 
			this._imageStackSelectorControl.Location = new System.Drawing.Point(12, 12);
			this._imageStackSelectorControl.Name = "_imageStackSelectorControl";
			this._imageStackSelectorControl.Size = new System.Drawing.Size(442, 150);
			this._imageStackSelectorControl.TabIndex = 0;
			// 
			// NewProcDefForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(466, 204);
			this.Controls.Add(this._imageStackSelectorControl);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewProcDefForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New Analysis Definition";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
