namespace Solletra.IncuCyte.Win.Manufacturing
{
    partial class SerialNumbersControl
    {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.SimpleButton _clearButton;
        private DevExpress.XtraEditors.TextEdit _controllerSerialNumberTextBox;
        private DevExpress.XtraEditors.TextEdit _deviceTagTextBox;
        private DevExpress.XtraEditors.LabelControl _controllerSerialNumberLabel;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider _errorProvider;
        private DevExpress.XtraEditors.TextEdit _gantrySerialNumberTextBox;
        private DevExpress.XtraEditors.LabelControl _gantrySerialNumberLabel;
        private DevExpress.XtraEditors.LabelControl _deviceTagLabel;

        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._clearButton = new DevExpress.XtraEditors.SimpleButton();
            this._gantrySerialNumberTextBox = new DevExpress.XtraEditors.TextEdit();
            this._controllerSerialNumberTextBox = new DevExpress.XtraEditors.TextEdit();
            this._deviceTagTextBox = new DevExpress.XtraEditors.TextEdit();
            this._gantrySerialNumberLabel = new DevExpress.XtraEditors.LabelControl();
            this._deviceTagLabel = new DevExpress.XtraEditors.LabelControl();
            this._controllerSerialNumberLabel = new DevExpress.XtraEditors.LabelControl();
            this._errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this._gantrySerialNumberTextBox.Properties.BeginInit();
            this._controllerSerialNumberTextBox.Properties.BeginInit();
            this._deviceTagTextBox.Properties.BeginInit();
            this._errorProvider.BeginInit();
            this.SuspendLayout();
            // 
            // _clearButton
            // 
            this._clearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._clearButton.Location = new System.Drawing.Point(213, 0);
            this._clearButton.Name = "_clearButton";
            this._clearButton.Size = new System.Drawing.Size(60, 72);
            this._clearButton.TabIndex = 6;
            this._clearButton.TabStop = false;
            this._clearButton.Text = "C&lear";
            this._clearButton.Click += new System.EventHandler(this._clearButton_Click);
            // 
            // _gantrySerialNumberTextBox
            // 
            this._gantrySerialNumberTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gantrySerialNumberTextBox.Location = new System.Drawing.Point(68, 26);
            this._gantrySerialNumberTextBox.Name = "_gantrySerialNumberTextBox";
            this._gantrySerialNumberTextBox.Size = new System.Drawing.Size(139, 20);
            this._gantrySerialNumberTextBox.TabIndex = 3;
            this._gantrySerialNumberTextBox.TabStop = false;
            this._gantrySerialNumberTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._gantrySerialNumberTextBox_KeyPress);
            // 
            // _controllerSerialNumberTextBox
            // 
            this._controllerSerialNumberTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._controllerSerialNumberTextBox.Location = new System.Drawing.Point(68, 0);
            this._controllerSerialNumberTextBox.Name = "_controllerSerialNumberTextBox";
            this._controllerSerialNumberTextBox.Size = new System.Drawing.Size(139, 20);
            this._controllerSerialNumberTextBox.TabIndex = 1;
            this._controllerSerialNumberTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._controllerSerialNumberTextBox_KeyPress);
            this._controllerSerialNumberTextBox.Validated += new System.EventHandler(this._controllerSerialNumberTextBox_Validated);
            // 
            // _deviceTagTextBox
            // 
            this._deviceTagTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._deviceTagTextBox.Location = new System.Drawing.Point(68, 52);
            this._deviceTagTextBox.Name = "_deviceTagTextBox";
            this._deviceTagTextBox.Properties.AppearanceReadOnly.BackColor = System.Drawing.SystemColors.ControlLight;
            this._deviceTagTextBox.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._deviceTagTextBox.Properties.ReadOnly = true;
            this._deviceTagTextBox.Size = new System.Drawing.Size(139, 20);
            this._deviceTagTextBox.TabIndex = 5;
            // 
            // _gantrySerialNumberLabel
            // 
            this._gantrySerialNumberLabel.Location = new System.Drawing.Point(5, 29);
            this._gantrySerialNumberLabel.Name = "_gantrySerialNumberLabel";
            this._gantrySerialNumberLabel.Size = new System.Drawing.Size(33, 13);
            this._gantrySerialNumberLabel.TabIndex = 2;
            this._gantrySerialNumberLabel.Text = "Gantry";
            // 
            // _deviceTagLabel
            // 
            this._deviceTagLabel.Location = new System.Drawing.Point(5, 55);
            this._deviceTagLabel.Name = "_deviceTagLabel";
            this._deviceTagLabel.Size = new System.Drawing.Size(58, 13);
            this._deviceTagLabel.TabIndex = 4;
            this._deviceTagLabel.Text = "IncuCyte ID";
            // 
            // _controllerSerialNumberLabel
            // 
            this._controllerSerialNumberLabel.Location = new System.Drawing.Point(5, 3);
            this._controllerSerialNumberLabel.Name = "_controllerSerialNumberLabel";
            this._controllerSerialNumberLabel.Size = new System.Drawing.Size(47, 13);
            this._controllerSerialNumberLabel.TabIndex = 0;
            this._controllerSerialNumberLabel.Text = "Controller";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // SerialNumbersControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._clearButton);
            this.Controls.Add(this._gantrySerialNumberTextBox);
            this.Controls.Add(this._controllerSerialNumberTextBox);
            this.Controls.Add(this._deviceTagTextBox);
            this.Controls.Add(this._gantrySerialNumberLabel);
            this.Controls.Add(this._deviceTagLabel);
            this.Controls.Add(this._controllerSerialNumberLabel);
            this.MinimumSize = new System.Drawing.Size(230, 72);
            this.Name = "SerialNumbersControl";
            this.Size = new System.Drawing.Size(273, 72);
            this._gantrySerialNumberTextBox.Properties.EndInit();
            this._controllerSerialNumberTextBox.Properties.EndInit();
            this._deviceTagTextBox.Properties.EndInit();
            this._errorProvider.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
