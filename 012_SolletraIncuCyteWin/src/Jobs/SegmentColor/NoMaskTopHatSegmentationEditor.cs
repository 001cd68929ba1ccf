/*
 * Edits one value of a ColorSegmentationEngDef, the background-subtraction radius, through a spin
 * edit limited to 0–1500 in steps of 1. LoadContext stores the shared definition and fills the
 * spin edit. It detaches the value-changed handler while loading, so loading neither writes back
 * nor raises ProcDefChanged. After that, each valid edit is written into the definition and
 * ProcDefChanged is raised. Invalid input still raises the event but leaves the stored radius
 * unchanged. Reparenting pushes the current value again when the definition is editable.
 */
namespace Solletra.IncuCyte.Win.Jobs.SegmentColor
{
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
    using Solletra.IncuCyte.Win.Controls;
    using Solletra.Win.Controls;
    using System;
    using System.ComponentModel;

    public class NoMaskTopHatSegmentationEditor : IcControlBase, IProcDefChanged, ISupportThresholdColorUnits
    {
        private IContainer components = null;
        private ColorSegmentationEngDef _params;
        private Solletra.IncuCyte.Win.Controls.SnSpinEdit _radiusSpinEdit;
        private DevExpress.XtraEditors.LabelControl _radiusLabel;

        public event Action ProcDefChanged = delegate { };

        public NoMaskTopHatSegmentationEditor()
        {
        }

        public void LoadContext(ColorSegmentationEngDef parms)
        {
            _params = parms;
            // Detaching before loading keeps SetFloat from writing back, and detaching before
            // reattaching means repeated LoadContext calls never leave more than one subscription.
            StopObserving();
            InitParams();
            StartObserving();
        }

        private void InitParams() =>
            _radiusSpinEdit.SetFloat(_params.BackgroundSubRadius);

        public void SetSuperTip(string text, string title)
        {
            _radiusLabel.SetSuperTip(text, title);
            _radiusSpinEdit.SetSuperTip(text, title);
        }

        private void StartObserving() =>
            _radiusSpinEdit.ValueChanged += _radiusSpinEdit_ValueChanged;

        private void _radiusSpinEdit_ValueChanged()
        {
            if (_radiusSpinEdit.IsValidInput)
            {
                _params.BackgroundSubRadius = _radiusSpinEdit.GetFloat();
            }
            ProcDefChanged();
        }

        private void StopObserving() =>
            _radiusSpinEdit.ValueChanged -= _radiusSpinEdit_ValueChanged;

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // Only acts once the editor has a parent, a loaded definition and write permission, so
            // a read-only definition is never modified here.
            if ((Parent != null) && (_params != null) && !_params.ReadOnly)
            {
                if (_radiusSpinEdit.IsValidInput)
                {
                    _params.BackgroundSubRadius = _radiusSpinEdit.GetFloat();
                }
                ProcDefChanged();
            }
        }

        public void SetColorUnits(string colorUnits)
        {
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
            this._radiusSpinEdit = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._radiusLabel = new DevExpress.XtraEditors.LabelControl();
            ((ISupportInitialize)(this._radiusSpinEdit.Properties)).BeginInit();
            SuspendLayout();
            // 
            // _radiusSpinEdit
            // 
            this._radiusSpinEdit.Increment = new decimal(new int[] {1, 0, 0, 0});
            this._radiusSpinEdit.IsFloatValue = true;
            this._radiusSpinEdit.Location = new System.Drawing.Point(161, 1);
            this._radiusSpinEdit.MaxValue = new decimal(new int[] {1500, 0, 0, 0});
            this._radiusSpinEdit.MinValue = new decimal(new int[] {0, 0, 0, 0});
            this._radiusSpinEdit.Mode = Win.Controls.LookMode.Text;
            this._radiusSpinEdit.Name = "_radiusSpinEdit";
            this._radiusSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._radiusSpinEdit.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._radiusSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._radiusSpinEdit.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._radiusSpinEdit.Properties.Appearance.Options.UseBackColor = true;
            this._radiusSpinEdit.Properties.Appearance.Options.UseFont = true;
            this._radiusSpinEdit.Properties.Appearance.Options.UseForeColor = true;
            this._radiusSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._radiusSpinEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._radiusSpinEdit.Properties.Mask.EditMask = "[-+]?([0-9]*[,])?[0-9]+([eE][-+]?[0-9]+)?";
            this._radiusSpinEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._radiusSpinEdit.Properties.Mask.ShowPlaceHolders = false;
            this._radiusSpinEdit.Properties.Name = "Properties";
            this._radiusSpinEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this._radiusSpinEdit.Properties.ValidateOnEnterKey = true;
            this._radiusSpinEdit.Size = new System.Drawing.Size(77, 26);
            this._radiusSpinEdit.TabIndex = 3;
            this._radiusSpinEdit.Value = new decimal(new int[] {50000, 0, 0, 131072});
            // 
            // _radiusLabel
            // 
            this._radiusLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._radiusLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._radiusLabel.Location = new System.Drawing.Point(46, 6);
            this._radiusLabel.Name = "_radiusLabel";
            this._radiusLabel.Size = new System.Drawing.Size(70, 16);
            this._radiusLabel.TabIndex = 2;
            this._radiusLabel.Text = "Radius (µm)";
            // 
            // NoMaskTopHatSegmentationEditor
            //
            Appearance.BackColor = System.Drawing.Color.Transparent;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(this._radiusSpinEdit);
            Controls.Add(this._radiusLabel);
            LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            LookAndFeel.UseDefaultLookAndFeel = false;
            Name = "NoMaskTopHatSegmentationEditor";
            Size = new System.Drawing.Size(285, 29);
            ((ISupportInitialize)(this._radiusSpinEdit.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
