namespace Solletra.IncuCyte.Win.Manufacturing
{
    partial class LicenseSetValidUntilControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.CheckEdit _revokedRadioButton;
        private DevExpress.XtraEditors.CheckEdit _dateRadioButton;
        private DevExpress.XtraEditors.DateEdit _dateTimePicker;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._revokedRadioButton = new DevExpress.XtraEditors.CheckEdit();
            this._dateRadioButton = new DevExpress.XtraEditors.CheckEdit();
            this._dateTimePicker = new DevExpress.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this._revokedRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dateRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dateTimePicker.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dateTimePicker.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _revokedRadioButton
            // 
            this._revokedRadioButton.Location = new System.Drawing.Point( 3, 1 );
            this._revokedRadioButton.Name = "_revokedRadioButton";
            this._revokedRadioButton.Properties.AutoWidth = true;
            this._revokedRadioButton.Properties.Caption = "Unlimited";
            this._revokedRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._revokedRadioButton.Properties.RadioGroupIndex = 0;
            this._revokedRadioButton.Size = new System.Drawing.Size( 65, 19 );
            this._revokedRadioButton.TabIndex = 0;
            this._revokedRadioButton.TabStop = false;
            this._revokedRadioButton.CheckedChanged += new System.EventHandler( this._revokedRadioButton_CheckedChanged );
            // 
            // _dateRadioButton
            // 
            this._dateRadioButton.Location = new System.Drawing.Point( 77, 1 );
            this._dateRadioButton.Name = "_dateRadioButton";
            this._dateRadioButton.Properties.AutoWidth = true;
            this._dateRadioButton.Properties.Caption = "Until";
            this._dateRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._dateRadioButton.Properties.RadioGroupIndex = 0;
            this._dateRadioButton.Size = new System.Drawing.Size( 43, 19 );
            this._dateRadioButton.TabIndex = 1;
            this._dateRadioButton.TabStop = false;
            // 
            // _dateTimePicker
            // 
            this._dateTimePicker.EditValue = new System.DateTime( 2014, 12, 31, 14, 53, 0, 0 );
            this._dateTimePicker.Location = new System.Drawing.Point( 129, 0 );
            this._dateTimePicker.Name = "_dateTimePicker";
            this._dateTimePicker.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this._dateTimePicker.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
            this._dateTimePicker.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._dateTimePicker.Size = new System.Drawing.Size( 100, 20 );
            this._dateTimePicker.TabIndex = 2;
            // 
            // LicenseSetValidUntilControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add( this._dateTimePicker );
            this.Controls.Add( this._dateRadioButton );
            this.Controls.Add( this._revokedRadioButton );
            this.Name = "LicenseSetValidUntilControl";
            this.Size = new System.Drawing.Size( 229, 20 );
            ((System.ComponentModel.ISupportInitialize)(this._revokedRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dateRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dateTimePicker.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dateTimePicker.Properties)).EndInit();
            this.ResumeLayout( false );

        }
        #endregion
    }
}
