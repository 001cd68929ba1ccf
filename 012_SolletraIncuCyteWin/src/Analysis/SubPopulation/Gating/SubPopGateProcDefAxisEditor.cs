/*
 * A WinForms editor panel for one sub-population gate definition. LoadContext binds a
 * SubPopGateDef and shows its metric description, gate value and the two classification names.
 * After that, each edit of a name box is written straight into that definition and raises
 * ProcDefChanged so the host can react.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Gating;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Jobs;

namespace Solletra.IncuCyte.Win.Analysis.SubPopulation.Gating
{
    public class SubPopGateProcDefAxisEditor : IcControlBase, IProcDefChannelEditor, IProcDefChanged
    {
        # region Instance variables

        /// <summary>
        /// This is the definition being edited. The name-box handlers write into it only while it
        /// is non-null.
        /// </summary>
        private SubPopGateDef _gateDef;
        private bool _readOnly;

        #endregion

        #region Construction and disposal

        public SubPopGateProcDefAxisEditor()
        {
            SetUpEvents();

            _highThresholdName.Properties.MaxLength = 50;
            _lowThresholdName.Properties.MaxLength = 50;
            // Sets the spin edit's upper limit to int.MaxValue.
            _thresholdSpinEdit.MaxValue = int.MaxValue;
        }

        private void SetUpEvents()
        {
            _highThresholdName.TextChanged += (s, e) => HighThresholdNameChanged();
            _lowThresholdName.TextChanged += (s, e) => LowThresholdNameChanged();
        }

        # endregion

        #region Loading and saving state and args


        /// <summary>
        /// Both fields are assigned before the null check. A null definition therefore detaches the
        /// editor: later name edits change only the text boxes, and the controls keep whatever was
        /// shown before.
        /// </summary>
        public void LoadContext(SubPopGateDef aDef, ChannelNames channelNames, bool readOnly, bool allowObjTagsEdit)
        {
            _readOnly = readOnly;
            _gateDef = aDef;
            
            if (aDef == null)
                return;

            // Filling the text boxes here can fire TextChanged. Because _gateDef is already set,
            // that writes the same names back and may raise ProcDefChanged during loading.
            SetupUI(channelNames);
            SetReadAndWrite(readOnly, allowObjTagsEdit);
        }

        private void SetupUI(ChannelNames names)
        {
            // The panel caption is the metric type's description, built from the phase and the
            // three colour channel names and units.
            Parameters.Text = _gateDef.GateMetricType.Description(names.Phase, names.Color1, names.ColorUnits1,
                names.Color2, names.ColorUnits2, names.Color3, names.ColorUnits3);

            _thresholdSpinEdit.Value = (decimal)_gateDef.Gate;

            _highThresholdName.Text = _gateDef.GatingHighThresholdName;
            _lowThresholdName.Text = _gateDef.GatingLowThresholdName;
        }

        public string HighThresholdName
        {
            get { return _highThresholdName.Text; }
        }

        public string LowThresholdName
        {
            get { return _lowThresholdName.Text; }
        }

        /// <summary>
        /// The two flags act independently. The gate value follows readOnly, while both names
        /// follow allowObjTagsEdit, so names can stay editable in a read-only context.
        /// </summary>
        private void SetReadAndWrite(bool readOnly, bool allowObjTagsEdit)
        {
            _thresholdSpinEdit.Enabled = !readOnly;
            _highThresholdName.Enabled = allowObjTagsEdit;
            _lowThresholdName.Enabled = allowObjTagsEdit;
        }

        # endregion

        #region Events

        private void HighThresholdNameChanged()
        {
            if (_gateDef != null)
                _gateDef.GatingHighThresholdName = _highThresholdName.Text;
            ChildProcDefChanged();
        }

        private void LowThresholdNameChanged()
        {
            if (_gateDef != null)
                _gateDef.GatingLowThresholdName = _lowThresholdName.Text;
            ChildProcDefChanged();
        }

        # endregion

        #region IchildProcDef Members

        /// <summary>
        /// The event starts with a no-op handler, so it is non-null from construction.
        /// </summary>
        public event Action ProcDefChanged = () => { };

        private void ChildProcDefChanged()
        {
            if(ProcDefChanged != null)
                ProcDefChanged();
        }

        /// <summary>
        /// No check is made here, so both preview and save always report valid.
        /// </summary>
        public bool ValidPreview()
        {
            return true;
        }

        public bool ValidSave()
        {
            return ValidPreview();
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container, if one exists, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.Parameters = new DevExpress.XtraEditors.GroupControl();
            this._highThresholdName = new DevExpress.XtraEditors.TextEdit();
            this._lowThresholdName = new DevExpress.XtraEditors.TextEdit();
            this._highThresholdNameLabel = new DevExpress.XtraEditors.LabelControl();
            this._lowThresholdLabel = new DevExpress.XtraEditors.LabelControl();
            this._thresholdSpinEdit = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._thresholdLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.Parameters)).BeginInit();
            this.Parameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._highThresholdName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lowThresholdName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._thresholdSpinEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Parameters
            // 
            this.Parameters.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.Parameters.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.Parameters.Appearance.Options.UseBorderColor = true;
            this.Parameters.Appearance.Options.UseFont = true;
            this.Parameters.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this.Parameters.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this.Parameters.AppearanceCaption.Options.UseFont = true;
            this.Parameters.AppearanceCaption.Options.UseForeColor = true;
            this.Parameters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.Parameters.Controls.Add(this._highThresholdName);
            this.Parameters.Controls.Add(this._lowThresholdName);
            this.Parameters.Controls.Add(this._highThresholdNameLabel);
            this.Parameters.Controls.Add(this._lowThresholdLabel);
            this.Parameters.Controls.Add(this._thresholdSpinEdit);
            this.Parameters.Controls.Add(this._thresholdLabel);
            this.Parameters.Location = new System.Drawing.Point(1, 7);
            this.Parameters.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.Parameters.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Parameters.LookAndFeel.UseWindowsXPTheme = true;
            this.Parameters.Margin = new System.Windows.Forms.Padding(0);
            this.Parameters.Name = "Parameters";
            this.Parameters.Padding = new System.Windows.Forms.Padding(2);
            this.Parameters.Size = new System.Drawing.Size(314, 152);
            this.Parameters.TabIndex = 0;
            this.Parameters.Text = "Set in code";
            this.Parameters.UseDisabledStatePainter = false;
            // 
            // _highThresholdName
            // 
            this._highThresholdName.Location = new System.Drawing.Point(145, 97);
            this._highThresholdName.Name = "_highThresholdName";
            this._highThresholdName.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._highThresholdName.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._highThresholdName.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._highThresholdName.Properties.Appearance.Options.UseBackColor = true;
            this._highThresholdName.Properties.Appearance.Options.UseFont = true;
            this._highThresholdName.Properties.Appearance.Options.UseForeColor = true;
            this._highThresholdName.Size = new System.Drawing.Size(130, 24);
            this._highThresholdName.TabIndex = 25;
            // 
            // _lowThresholdName
            // 
            this._lowThresholdName.Location = new System.Drawing.Point(145, 62);
            this._lowThresholdName.Name = "_lowThresholdName";
            this._lowThresholdName.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._lowThresholdName.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._lowThresholdName.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._lowThresholdName.Properties.Appearance.Options.UseBackColor = true;
            this._lowThresholdName.Properties.Appearance.Options.UseFont = true;
            this._lowThresholdName.Properties.Appearance.Options.UseForeColor = true;
            this._lowThresholdName.Size = new System.Drawing.Size(130, 24);
            this._lowThresholdName.TabIndex = 24;
            // 
            // _highThresholdNameLabel
            // 
            this._highThresholdNameLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._highThresholdNameLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._highThresholdNameLabel.Appearance.Options.UseFont = true;
            this._highThresholdNameLabel.Appearance.Options.UseForeColor = true;
            this._highThresholdNameLabel.Location = new System.Drawing.Point(10, 102);
            this._highThresholdNameLabel.Name = "_highThresholdNameLabel";
            this._highThresholdNameLabel.Size = new System.Drawing.Size(107, 16);
            this._highThresholdNameLabel.TabIndex = 8;
            this._highThresholdNameLabel.Text = "High Classification";
            // 
            // _lowThresholdLabel
            // 
            this._lowThresholdLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._lowThresholdLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._lowThresholdLabel.Appearance.Options.UseFont = true;
            this._lowThresholdLabel.Appearance.Options.UseForeColor = true;
            this._lowThresholdLabel.Location = new System.Drawing.Point(10, 67);
            this._lowThresholdLabel.Name = "_lowThresholdLabel";
            this._lowThresholdLabel.Size = new System.Drawing.Size(104, 16);
            this._lowThresholdLabel.TabIndex = 6;
            this._lowThresholdLabel.Text = "Low Classification";
            // 
            // _thresholdSpinEdit
            // 
            this._thresholdSpinEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._thresholdSpinEdit.IsFloatValue = true;
            this._thresholdSpinEdit.Location = new System.Drawing.Point(145, 27);
            this._thresholdSpinEdit.MaxValue = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            this._thresholdSpinEdit.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._thresholdSpinEdit.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._thresholdSpinEdit.Name = "_thresholdSpinEdit";
            this._thresholdSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._thresholdSpinEdit.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._thresholdSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._thresholdSpinEdit.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._thresholdSpinEdit.Properties.Appearance.Options.UseBackColor = true;
            this._thresholdSpinEdit.Properties.Appearance.Options.UseFont = true;
            this._thresholdSpinEdit.Properties.Appearance.Options.UseForeColor = true;
            this._thresholdSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._thresholdSpinEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._thresholdSpinEdit.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._thresholdSpinEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._thresholdSpinEdit.Properties.Mask.ShowPlaceHolders = false;
            this._thresholdSpinEdit.Properties.Name = "Properties";
            this._thresholdSpinEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this._thresholdSpinEdit.Properties.ValidateOnEnterKey = true;
            this._thresholdSpinEdit.Size = new System.Drawing.Size(77, 24);
            this._thresholdSpinEdit.TabIndex = 5;
            this._thresholdSpinEdit.Value = new decimal(new int[] {
            50000,
            0,
            0,
            131072});
            // 
            // _thresholdLabel
            // 
            this._thresholdLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._thresholdLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._thresholdLabel.Appearance.Options.UseFont = true;
            this._thresholdLabel.Appearance.Options.UseForeColor = true;
            this._thresholdLabel.Location = new System.Drawing.Point(10, 32);
            this._thresholdLabel.Name = "_thresholdLabel";
            this._thresholdLabel.Size = new System.Drawing.Size(65, 16);
            this._thresholdLabel.TabIndex = 4;
            this._thresholdLabel.Text = "Gate Value";
            // 
            // Control
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.Parameters);
            this.Enabled = false;
            this.Name = "SubPopGateProcDefAxisEditor";
            this.Size = new System.Drawing.Size(300, 160);
            ((System.ComponentModel.ISupportInitialize)(this.Parameters)).EndInit();
            this.Parameters.ResumeLayout(false);
            this.Parameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._highThresholdName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lowThresholdName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._thresholdSpinEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// This holds designer-created components, and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl Parameters;
        private DevExpress.XtraEditors.LabelControl _lowThresholdLabel;
        private Solletra.IncuCyte.Win.Controls.SnSpinEdit _thresholdSpinEdit;
        private DevExpress.XtraEditors.LabelControl _thresholdLabel;
        private DevExpress.XtraEditors.LabelControl _highThresholdNameLabel;
        private DevExpress.XtraEditors.TextEdit _highThresholdName;
        private DevExpress.XtraEditors.TextEdit _lowThresholdName;
    }
}
