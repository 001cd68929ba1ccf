/*
 * Edits two background-subtraction settings of a color segmentation definition: a radius and a
 * threshold, each in its own spin edit. LoadContext stores the definition and copies its values
 * into the editors. After that, each edit is written back to the definition and announced through
 * ProcDefChanged. Attaching the control to a parent also writes both current values back, unless
 * the definition is read-only.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Win.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Jobs.SegmentColor
{
    public class TopHatBackSubEditor : IcControlBase, IProcDefChanged, ISupportThresholdColorUnits
    {
        /// <summary>
        /// Starts with an empty handler, so raising the event needs no null check.
        /// </summary>
        public event Action ProcDefChanged = () => { };
        private ColorSegmentationEngDef _params;
        private IContainer components;
        private LabelControl _radiusLabel;
        private LabelControl _thresholdLabel;
        private SnSpinEdit _offsetSpinEdit;
        private SnSpinEdit _radiusSpinEdit;

        public TopHatBackSubEditor()
        {
            // The threshold has no practical upper limit and steps by 0.5.
            _offsetSpinEdit.MaxValue = decimal.MaxValue;
            _offsetSpinEdit.Increment = Convert.ToDecimal(0.5f);
        }

        public void LoadContext(ColorSegmentationEngDef parms)
        {
            _params = parms;
            // Handlers are detached while InitParams fills the editors, so loading does not write
            // back or raise ProcDefChanged. Detaching first also keeps repeated loads from
            // subscribing twice.
            StopObserving(); InitParams(); StartObserving();
        }

        private void StartObserving()
        {
            _radiusSpinEdit.ValueChanged += _radiusSpinEdit_ValueChanged;
            _offsetSpinEdit.ValueChanged += _offsetSpinEdit_ValueChanged;
        }

        private void _radiusSpinEdit_ValueChanged()
        {
            // Invalid text leaves the definition unchanged, but the event is still raised.
            if (_radiusSpinEdit.IsValidInput)
                _params.BackgroundSubRadius = _radiusSpinEdit.GetFloat();
            ProcDefChanged();
        }

        private void StopObserving()
        {
            _radiusSpinEdit.ValueChanged -= _radiusSpinEdit_ValueChanged;
            _offsetSpinEdit.ValueChanged -= _offsetSpinEdit_ValueChanged;
        }

        private void _offsetSpinEdit_ValueChanged()
        {
            if (_offsetSpinEdit.IsValidInput)
                _params.BackgroundThreshold1 = _offsetSpinEdit.GetFloat();
            ProcDefChanged();
        }

        private void InitParams()
        {
            _offsetSpinEdit.SetFloat(_params.BackgroundThreshold1);
            _radiusSpinEdit.SetFloat(_params.BackgroundSubRadius);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // _params is read here, so LoadContext must run before the control gets a parent.
            if (Parent != null && !_params.ReadOnly)
            {
                if (_radiusSpinEdit.IsValidInput)
                    _params.BackgroundSubRadius = _radiusSpinEdit.GetFloat();
                if (_offsetSpinEdit.IsValidInput)
                    _params.BackgroundThreshold1 = _offsetSpinEdit.GetFloat();
                ProcDefChanged();
            }
        }

        public void SetColorUnits(string colorUnits)
        {
            // For example, "CU" yields "Threshold (CU)", the label's default text.
            _thresholdLabel.Text = "{0} ({1})".FormatSafe("Threshold", colorUnits);
        }

        public void SetSuperTip(DevExpress.Utils.SuperToolTip ife)
        {
            _radiusSpinEdit.SuperTip = ife;
            _offsetSpinEdit.SuperTip = ife;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        protected override void InitializeComponent()
        {
            _radiusLabel = new LabelControl();
            _thresholdLabel = new LabelControl();
            _radiusSpinEdit = new SnSpinEdit();
            _offsetSpinEdit = new SnSpinEdit();
            ((ISupportInitialize)_radiusSpinEdit.Properties).BeginInit();
            ((ISupportInitialize)_offsetSpinEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // _radiusLabel
            // 
            _radiusLabel.Appearance.Font = new Font("Arial", 9.75f);
            _radiusLabel.Appearance.ForeColor = Color.White;
            _radiusLabel.Location = new Point(28, 6);
            _radiusLabel.Name = "_radiusLabel";
            _radiusLabel.Size = new Size(70, 16);
            _radiusLabel.TabIndex = 0;
            _radiusLabel.Text = "Radius (µm)";
            // 
            // _thresholdLabel
            // 
            _thresholdLabel.Appearance.Font = new Font("Arial", 9.75f);
            _thresholdLabel.Appearance.ForeColor = Color.White;
            _thresholdLabel.Location = new Point(28, 33);
            _thresholdLabel.Name = "_thresholdLabel";
            _thresholdLabel.Size = new Size(86, 16);
            _thresholdLabel.TabIndex = 2;
            _thresholdLabel.Text = "Threshold (CU)";
            // 
            // _radiusSpinEdit
            // 
            _radiusSpinEdit.Increment = 5m;
            _radiusSpinEdit.IsFloatValue = true;
            _radiusSpinEdit.Location = new Point(143, 1);
            _radiusSpinEdit.MaxValue = 1500m;
            _radiusSpinEdit.MinValue = 10m;
            _radiusSpinEdit.Mode = LookMode.Text;
            _radiusSpinEdit.Name = "_radiusSpinEdit";
            _radiusSpinEdit.Properties.AllowNullInput = DefaultBoolean.True;
            _radiusSpinEdit.Properties.Appearance.BackColor = Color.DimGray;
            _radiusSpinEdit.Properties.Appearance.Font = new Font("Arial", 12f);
            _radiusSpinEdit.Properties.Appearance.ForeColor = Color.LightGray;
            _radiusSpinEdit.Properties.Appearance.Options.UseBackColor = true;
            _radiusSpinEdit.Properties.Appearance.Options.UseFont = true;
            _radiusSpinEdit.Properties.Appearance.Options.UseForeColor = true;
            _radiusSpinEdit.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
            _radiusSpinEdit.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
            _radiusSpinEdit.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            _radiusSpinEdit.Properties.Mask.MaskType = MaskType.RegEx;
            _radiusSpinEdit.Properties.Mask.ShowPlaceHolders = false;
            _radiusSpinEdit.Properties.Name = "Properties";
            _radiusSpinEdit.Properties.NullValuePromptShowForEmptyValue = true;
            _radiusSpinEdit.Properties.ValidateOnEnterKey = true;
            _radiusSpinEdit.Size = new Size(77, 24);
            _radiusSpinEdit.TabIndex = 1;
            _radiusSpinEdit.Value = 10.000m;
            // 
            // _offsetSpinEdit
            // 
            _offsetSpinEdit.Increment = 1m;
            _offsetSpinEdit.IsFloatValue = true;
            _offsetSpinEdit.Location = new Point(143, 29);
            _offsetSpinEdit.MaxValue = 100m;
            _offsetSpinEdit.MinValue = 0m;
            _offsetSpinEdit.Mode = LookMode.Text;
            _offsetSpinEdit.Name = "_offsetSpinEdit";
            _offsetSpinEdit.Properties.AllowNullInput = DefaultBoolean.True;
            _offsetSpinEdit.Properties.Appearance.BackColor = Color.DimGray;
            _offsetSpinEdit.Properties.Appearance.Font = new Font("Arial", 12f);
            _offsetSpinEdit.Properties.Appearance.ForeColor = Color.LightGray;
            _offsetSpinEdit.Properties.Appearance.Options.UseBackColor = true;
            _offsetSpinEdit.Properties.Appearance.Options.UseFont = true;
            _offsetSpinEdit.Properties.Appearance.Options.UseForeColor = true;
            _offsetSpinEdit.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
            _offsetSpinEdit.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
            _offsetSpinEdit.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            _offsetSpinEdit.Properties.Mask.MaskType = MaskType.RegEx;
            _offsetSpinEdit.Properties.Mask.ShowPlaceHolders = false;
            _offsetSpinEdit.Properties.Name = "Properties";
            _offsetSpinEdit.Properties.NullValuePromptShowForEmptyValue = true;
            _offsetSpinEdit.Properties.ValidateOnEnterKey = true;
            _offsetSpinEdit.Size = new Size(77, 24);
            _offsetSpinEdit.TabIndex = 3;
            _offsetSpinEdit.Value = 0.0000m;
            // 
            // TopHatBackSubEditor
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Options.UseBackColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(_radiusSpinEdit);
            Controls.Add(_offsetSpinEdit);
            Controls.Add(_thresholdLabel);
            Controls.Add(_radiusLabel);
            Name = "TopHatBackSubEditor";
            Size = new Size(276, 54);
            ((ISupportInitialize)_radiusSpinEdit.Properties).EndInit();
            ((ISupportInitialize)_offsetSpinEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
