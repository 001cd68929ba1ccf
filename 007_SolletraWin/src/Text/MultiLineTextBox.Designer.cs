using Solletra.Win.Controls;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Solletra.Win.Text
{
	partial class MultiLineTextBox
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        MemoEdit _textBox;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this._textBox = new MemoEdit();
            this.SuspendLayout();

            // _textBox
            this._textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._textBox.Location = new System.Drawing.Point(0, 0);
            this._textBox.Name = "_textBox";
            this._textBox.Properties.AcceptsReturn = true;
            this._textBox.Properties.MaxLength = 0;
            this._textBox.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._textBox.Properties.WordWrap = false;
            this._textBox.Size = new System.Drawing.Size(311, 174);
            this._textBox.TabIndex = 0;

            // MultiLineTextBox
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._textBox);
            this.Name = "MultiLineTextBox";
            this.Size = new System.Drawing.Size(311, 174);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
	}
	

}
