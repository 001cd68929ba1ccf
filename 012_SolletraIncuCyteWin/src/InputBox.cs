/*
 * Shows a modal dialog that asks for one line of text. The static ShowInputBox methods create the
 * form, fill in the caption, prompt, initial text and length limit, and show it. They then write
 * the trimmed entry back through the ref argument. OK, Return, Cancel and Escape all end the
 * dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win
{
	public class InputBox : Forms.IcFormBase
	{
		private System.ComponentModel.Container components = null;
        private DevExpress.XtraEditors.TextEdit textBox1;
        private DevExpress.XtraEditors.LabelControl lblMain;

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;

		public const int TextMaxLengthDefault = 32767; //Framework default

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		protected override void InitializeComponent()
		{
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputBox));
			textBox1 = new DevExpress.XtraEditors.TextEdit();
			lblMain = new DevExpress.XtraEditors.LabelControl();
			btnCancel = new DevExpress.XtraEditors.SimpleButton();
			btnOK = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.textBox1.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.textBox1.Location = new System.Drawing.Point(16, 42);
			this.textBox1.Name = "textBox1";
			this.textBox1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox1.Properties.Appearance.Options.UseFont = true;
			this.textBox1.Size = new System.Drawing.Size(256, 20);
			this.textBox1.TabIndex = 0;
            this.textBox1.KeyDown += new KeyEventHandler(textBox1_KeyDown);
			// 
			// lblMain
			// 
			this.lblMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblMain.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMain.Location = new System.Drawing.Point(16, 17);
			this.lblMain.Name = "lblMain";
			this.lblMain.Size = new System.Drawing.Size(127, 13);
			this.lblMain.TabIndex = 1;
			this.lblMain.Text = "Please enter the text here";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Appearance.Options.UseFont = true;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(192, 82);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 25);
			this.btnCancel.TabIndex = 56;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnOK.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOK.Appearance.Options.UseFont = true;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(102, 82);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 25);
			this.btnOK.TabIndex = 55;
			this.btnOK.Text = "OK";
			// 
			// InputBox
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(288, 127);
			this.ControlBox = false;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblMain);
			this.Controls.Add(this.textBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "InputBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "InputBox";
			((System.ComponentModel.ISupportInitialize)(this.textBox1.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private InputBox()
		{
		}

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return confirms the input and closes the dialog with OK.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        public static DialogResult ShowInputBox(string caption, string prompt, ref string text)
		{
			return ShowInputBox(caption, prompt, TextMaxLengthDefault, ref text);
		}

		/// <summary>
		/// The text argument is overwritten with the trimmed box contents whatever the result, so
		/// on Cancel the caller gets back any edits made before cancelling. Callers must check the
		/// returned DialogResult before using the text.
		/// </summary>
		public static DialogResult ShowInputBox(string caption, string prompt, int textMaxLength, ref string text)
		{
			using (InputBox dlg = new InputBox())
			{
				dlg.Text = caption;
				dlg.lblMain.Text = prompt;
				dlg.textBox1.Text = text;
				dlg.TextMaxLength = textMaxLength;
				DialogResult result = dlg.ShowDialog();
				text = dlg.textBox1.Text.Trim();
				return result;
			}
		}

		[DefaultValue(32767)]
		public int TextMaxLength
		{
			get
			{
				return textBox1.Properties.MaxLength;
			}
			set
			{
				this.textBox1.Properties.MaxLength = value;
			}
		}
	}
}
