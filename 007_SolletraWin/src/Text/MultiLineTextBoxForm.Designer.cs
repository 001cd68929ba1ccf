using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Solletra.Win.Text;

namespace Solletra.Win.Text
{
	partial class MultiLineTextBoxForm
	{
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl _buttonPanel;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
        private MultiLineTextBox _textBox;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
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
#region Visuals
            var res = new System.ComponentModel.ComponentResourceManager(typeof(MultiLineTextBoxForm));
            this._buttonPanel = new DevExpress.XtraEditors.PanelControl();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this._textBox = new MultiLineTextBox();
            this._buttonPanel.SuspendLayout();
            this.SuspendLayout();

            // _buttonPanel
            this._buttonPanel.Controls.Add(this._closeButton);
            this._buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._buttonPanel.Location = new System.Drawing.Point(0, 416);
            this._buttonPanel.Name = "_buttonPanel";
            this._buttonPanel.Size = new System.Drawing.Size(535, 33);
            this._buttonPanel.TabIndex = 0;

            // _closeButton
            this._closeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._closeButton.Location = new System.Drawing.Point(455, 5);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(75, 23);
            this._closeButton.TabIndex = 0;
            this._closeButton.Text = "Close";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);

            // _textBox
            this._textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._textBox.Location = new System.Drawing.Point(0, 0);
            this._textBox.Name = "_textBox";
            this._textBox.Size = new System.Drawing.Size(535, 416);
            this._textBox.TabIndex = 1;
            this._textBox.TextBoxText = "";

            // MultiLineTextBoxForm
            this.AcceptButton = this._closeButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this._closeButton;
            this.ClientSize = new System.Drawing.Size(535, 449);
            this.Controls.Add(this._textBox);
            this.Controls.Add(this._buttonPanel);
            this.Icon = ((System.Drawing.Icon)(res.GetObject("$this.Icon")));
            this.Name = "MultiLineTextBoxForm";
            this._buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
#endregion Visuals
		}
	}
}
