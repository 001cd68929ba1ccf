/*
 * A control pairing two date-time editors for a Min/Max range. LoadContext fills both editors and
 * only then subscribes to their change events, so the initial load raises no notification. After
 * that, every edit in either editor invokes the OnDateTimeChanged callback. IsValid accepts the
 * range only when both editors hold a DateTime and Max is strictly later than Min.
 */
using System;
using DevExpress.XtraEditors;

namespace Solletra.IncuCyte.Win.Controls
{
    public class MinMaxDateTime : IcControlBase
    {
        /// <summary>
        /// A single public callback field; when it is null, edits notify no one.
        /// </summary>
        public Action OnDateTimeChanged;

        private System.ComponentModel.IContainer components = null;
        private TimeEdit _minTimeEdit;
        private LabelControl _minLabel;
        private LabelControl _maxLabel;
        private TimeEdit _maxTimeEdit;

        public MinMaxDateTime()
        {
        }

        /// <summary>
        /// Each call attaches the change handlers once more.
        /// </summary>
        public void LoadContext(DateTime min, DateTime max)
        {
            _minTimeEdit.EditValue = min;
            _maxTimeEdit.EditValue = max;

            _minTimeEdit.EditValueChanged += _minTimeEdit_EditValueChanged;
            _maxTimeEdit.EditValueChanged += _maxTimeEdit_EditValueChanged;
        }

        void _maxTimeEdit_EditValueChanged(object sender, EventArgs e)
        {
            OnDateTimeChanged?.Invoke();
        }

        void _minTimeEdit_EditValueChanged(object sender, EventArgs e)
        {
            OnDateTimeChanged?.Invoke();
        }

        public DateTime Min
        {
            // A cleared (null) editor value is read as DateTime.MinValue.
            get { return _minTimeEdit.EditValue as DateTime? ?? DateTime.MinValue; }
            set { _minTimeEdit.EditValue = value; }
        }

        public DateTime Max
        {
            // Like Min, a cleared editor reads as DateTime.MinValue.
            get { return _maxTimeEdit.EditValue as DateTime? ?? DateTime.MinValue; }
            set { _maxTimeEdit.EditValue = value; }
        }

        public bool IsValid
        {
            // The type checks stop a cleared editor from passing as MinValue. Equal values fail:
            // Min 10:00 and Max 10:00 give false.
            get { return _minTimeEdit.EditValue is DateTime && _maxTimeEdit.EditValue is DateTime && Max > Min; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        protected override void InitializeComponent()
        {
            this._minTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this._minLabel = new DevExpress.XtraEditors.LabelControl();
            this._maxLabel = new DevExpress.XtraEditors.LabelControl();
            this._maxTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            ((System.ComponentModel.ISupportInitialize)(this._minTimeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxTimeEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _minTimeEdit
            // 
            this._minTimeEdit.EditValue = new System.DateTime(2017, 10, 20, 0, 0, 0, 0);
            this._minTimeEdit.Location = new System.Drawing.Point(33, 4);
            this._minTimeEdit.Name = "_minTimeEdit";
            this._minTimeEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._minTimeEdit.Properties.Appearance.Options.UseFont = true;
            this._minTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DateTime)});
            this._minTimeEdit.Properties.DisplayFormat.FormatString = "g";
            this._minTimeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._minTimeEdit.Properties.EditFormat.FormatString = "g";
            this._minTimeEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._minTimeEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._minTimeEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._minTimeEdit.Properties.Mask.EditMask = "g";
            this._minTimeEdit.Size = new System.Drawing.Size(144, 22);
            this._minTimeEdit.TabIndex = 1;
            // 
            // _minLabel
            // 
            this._minLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._minLabel.Appearance.Options.UseFont = true;
            this._minLabel.Location = new System.Drawing.Point(6, 7);
            this._minLabel.Name = "_minLabel";
            this._minLabel.Size = new System.Drawing.Size(21, 16);
            this._minLabel.TabIndex = 2;
            this._minLabel.Text = "Min";
            // 
            // _maxLabel
            // 
            this._maxLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._maxLabel.Appearance.Options.UseFont = true;
            this._maxLabel.Location = new System.Drawing.Point(4, 35);
            this._maxLabel.Name = "_maxLabel";
            this._maxLabel.Size = new System.Drawing.Size(25, 16);
            this._maxLabel.TabIndex = 5;
            this._maxLabel.Text = "Max";
            // 
            // _maxTimeEdit
            // 
            this._maxTimeEdit.EditValue = new System.DateTime(2017, 10, 20, 0, 0, 0, 0);
            this._maxTimeEdit.Location = new System.Drawing.Point(33, 32);
            this._maxTimeEdit.Name = "_maxTimeEdit";
            this._maxTimeEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._maxTimeEdit.Properties.Appearance.Options.UseFont = true;
            this._maxTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DateTime)});
            this._maxTimeEdit.Properties.DisplayFormat.FormatString = "g";
            this._maxTimeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._maxTimeEdit.Properties.EditFormat.FormatString = "g";
            this._maxTimeEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._maxTimeEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._maxTimeEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._maxTimeEdit.Properties.Mask.EditMask = "g";
            this._maxTimeEdit.Size = new System.Drawing.Size(144, 22);
            this._maxTimeEdit.TabIndex = 4;
            // 
            // MinMaxDateTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._maxLabel);
            this.Controls.Add(this._maxTimeEdit);
            this.Controls.Add(this._minLabel);
            this.Controls.Add(this._minTimeEdit);
            this.Name = "MinMaxDateTime";
            this.Size = new System.Drawing.Size(192, 64);
            ((System.ComponentModel.ISupportInitialize)(this._minTimeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxTimeEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
