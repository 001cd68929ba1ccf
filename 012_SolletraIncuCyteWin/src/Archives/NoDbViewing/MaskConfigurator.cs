/*
 * Edits one set of mask display settings (enabled flag, color, outline visibility and width, and a
 * job-mode index) held in a private MaskParameters object. Each private setter writes its value
 * into that object and updates the dependent display. With updateSelector set, it also pushes the
 * value into its input control. The change handlers pass false because their control already holds
 * the value, while InitializeFromParameters passes true so loading refreshes every control.
 * Writing a control can fire its change handler, which calls the same setter again with the same
 * value.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Solletra.IncuCyte.Client.DeepView.BlendedImages;
using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win.Archives.NoDbViewing
{
    public class MaskConfigurator : IcControlBase
    {
        #region Fields

        /// <summary>
        /// Taken from ColorProvider once per instance, so ResetControl always returns this control
        /// to the same color.
        /// </summary>
        private readonly Color _defaultColor;
        /// <summary>
        /// Working object that every setter writes into; InitializeFromParameters replaces it
        /// wholesale.
        /// </summary>
        private MaskParameters _parameters = new MaskParameters();

        #endregion

        #region Constructors

        public MaskConfigurator()
        {
            _defaultColor = ColorProvider.GetNextColor();
            ResetControl();
        }

        #endregion

        #region Properties

        public Color DefaultColor
        {
            get { return _defaultColor; }
        }

        public bool IsEnabled
        {
            // Reads the check box rather than _parameters; the two agree because the check box's
            // change handler calls Enable.
            get { return _checkBoxEnabled.Checked; }
        }

        public string Key
        {
            get { return _parameters.Key; }
            set
            {
                _parameters.Key = value;
                // The job-mode index panel shows only when the key contains Labels, such as
                // CountC1Labels; a null key hides it.
                _panelJobModeLastPassedIndex.Visible = value != null && value.Contains("Labels");
            }
        }

        public MaskParameters GetParameters()
        {
            // Returns a new MaskParameters constructed from the working one, not the held instance
            // itself.
            return new MaskParameters(_parameters);
        }

        #endregion

        #region Public Methods

        public void InitializeFromParameters(MaskParameters maskParameters)
        {
            if (maskParameters == null)
                throw new ArgumentNullException("maskParameters");

            // The working object is replaced before the setters run, while values are read from
            // the argument; ResetControl relies on this when it passes in the object it just
            // built.
            _parameters = new MaskParameters();

            Key = maskParameters.Key;
            SetColor(maskParameters.Color);
            SetOutlinesWidth(maskParameters.OutlinesWidth, updateSelector: true);
            ShowOutlines(maskParameters.ShowOutlines, updateSelector: true);
            Enable(maskParameters.IsEnabled, updateSelector: true);
            SetJobModeLastPassedIndex(maskParameters.JobModeLastPassedIndex, updateSelector: true);
        }

        public void ResetControl()
        {
            // Everything except the color keeps the MaskParameters defaults;
            // InitializeFromParameters then pushes all of them into the controls.
            _parameters = new MaskParameters();
            _parameters.Color = _defaultColor;
            InitializeFromParameters(_parameters);
        }

        public void SetColorFromFile(string file)
        {
            // The fourth dash-separated part of the file name picks the color. For
            // A-B-C-CountC2Labels.tif the parts are A, B, C and CountC2Labels, which gives the
            // color 2 mask default. Names with fewer than four parts, or an unknown fourth part,
            // leave the color unchanged.
            var filenameParts = Path.GetFileNameWithoutExtension(file).Split('-');

            if (filenameParts.Length < 4)
                return;

            Color color;

            switch (filenameParts[3])
            {
                case "CountC1Labels":
                    color = IncuCyteConstants.BaColor1MaskImageDefaultColor;
                    break;
                case "CountC2Labels":
                    color = IncuCyteConstants.BaColor2MaskImageDefaultColor;
                    break;
                case "CountPhaseLabels":
                    color = IncuCyteConstants.BaPhaseMaskImageDefaultColor;
                    break;
                default:
                    return;
            }
            SetColor(color);
        }

        #endregion

        #region Private Methods

        private void Enable(bool enabled, bool updateSelector = false)
        {
            // Unchecking greys out the color and outline options but keeps their values.
            _panelOptions.Enabled = enabled;
            _parameters.IsEnabled = enabled;
            if (updateSelector)
                _checkBoxEnabled.Checked = enabled;
        }

        private void OnEnabledCheckedChanged(object sender, EventArgs e)
        {
            Enable(_checkBoxEnabled.Checked);
        }

        private void OnJobModeLastPassedIndexLeave(object sender, EventArgs e)
        {
            int jobModeLastPassedIndex;
            // Runs when focus leaves the box. Text that does not parse as an integer, such as 12a,
            // is replaced with the stored index, so after leaving, the box always shows a value
            // that parses.
            if (int.TryParse(_textBoxJobModeLastPassedIndex.Text, out jobModeLastPassedIndex))
                SetJobModeLastPassedIndex(jobModeLastPassedIndex);
            else
                _textBoxJobModeLastPassedIndex.Text = _parameters.JobModeLastPassedIndex.ToString();
        }

        private void OnOutlinesCheckedChanged(object sender, EventArgs e)
        {
            ShowOutlines(_checkBoxOutlines.Checked);
        }

        private void OnOutlinesWidthValueChanged(object sender, EventArgs e)
        {
            SetOutlinesWidth(_trackBarOutlinesWidth.Value);
        }

        private void OnSelectColorClick(object sender, EventArgs e)
        {
            // Shared by the Select Color button and the color swatch label; cancelling keeps the
            // current color.
            if (_colorDialog.ShowDialog() != DialogResult.OK)
                return;

            SetColor(_colorDialog.Color);
        }

        private void SetColor(Color color)
        {
            _parameters.Color = color;
            // The swatch label shows the color through its background.
            _labelSelectedColor.BackColor = _parameters.Color;
        }

        private void SetJobModeLastPassedIndex(int jobModeLastPassedIndex, bool updateSelector = false)
        {
            _parameters.JobModeLastPassedIndex = jobModeLastPassedIndex;
            if (updateSelector)
                _textBoxJobModeLastPassedIndex.Text = _parameters.JobModeLastPassedIndex.ToString();
        }

        private void SetOutlinesWidth(int outlinesWidth, bool updateSelector = false)
        {
            _parameters.OutlinesWidth = outlinesWidth;
            // The value label updates on every call; the track bar, whose minimum is 1, is set
            // only when updateSelector is true.
            _labelSelectedOutlinesWidthValue.Text = _parameters.OutlinesWidth.ToString();
            if (updateSelector)
                _trackBarOutlinesWidth.Value = _parameters.OutlinesWidth;
        }

        private void ShowOutlines(bool showOutlines, bool updateSelector = false)
        {
            _parameters.ShowOutlines = showOutlines;
            // The width controls can be used only while outlines are shown.
            _panelOutlines.Enabled = _parameters.ShowOutlines;
            if (updateSelector)
                _checkBoxOutlines.Checked = showOutlines;
        }

        #endregion

        #region "Component Designer Generated / Updated"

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._checkBoxEnabled = new DevExpress.XtraEditors.CheckEdit();
            this._panelOptions = new DevExpress.XtraEditors.PanelControl();
            this._labelSelectedColor = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.buttonSelectColor = new DevExpress.XtraEditors.SimpleButton();
            this._panelOutlines = new DevExpress.XtraEditors.PanelControl();
            this._labelSelectedOutlinesWidthValue = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this._trackBarOutlinesWidth = new DevExpress.XtraEditors.TrackBarControl();
            this._checkBoxOutlines = new DevExpress.XtraEditors.CheckEdit();
            this._colorDialog = new System.Windows.Forms.ColorDialog();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this._textBoxJobModeLastPassedIndex = new DevExpress.XtraEditors.TextEdit();
            this._panelJobModeLastPassedIndex = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this._checkBoxEnabled.Properties)).BeginInit();
            this._panelOptions.SuspendLayout();
            this._panelOutlines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._trackBarOutlinesWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._checkBoxOutlines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._textBoxJobModeLastPassedIndex.Properties)).BeginInit();
            this._panelJobModeLastPassedIndex.SuspendLayout();
            this.SuspendLayout();
            // 
            // _checkBoxEnabled
            // 
            this._checkBoxEnabled.EditValue = true;
            this._checkBoxEnabled.Location = new System.Drawing.Point(3, 3);
            this._checkBoxEnabled.Name = "_checkBoxEnabled";
            this._checkBoxEnabled.Properties.AutoWidth = true;
            this._checkBoxEnabled.Properties.Caption = "Enabled";
            this._checkBoxEnabled.Size = new System.Drawing.Size(60, 19);
            this._checkBoxEnabled.TabIndex = 9;
            this._checkBoxEnabled.CheckedChanged += new System.EventHandler(this.OnEnabledCheckedChanged);
            // 
            // _panelOptions
            // 
            this._panelOptions.Controls.Add(this._labelSelectedColor);
            this._panelOptions.Controls.Add(this.label2);
            this._panelOptions.Controls.Add(this.buttonSelectColor);
            this._panelOptions.Controls.Add(this._panelOutlines);
            this._panelOptions.Controls.Add(this._checkBoxOutlines);
            this._panelOptions.Location = new System.Drawing.Point(4, 27);
            this._panelOptions.Name = "_panelOptions";
            this._panelOptions.Size = new System.Drawing.Size(254, 114);
            this._panelOptions.TabIndex = 10;
            // 
            // _labelSelectedColor
            // 
            this._labelSelectedColor.Location = new System.Drawing.Point(170, 90);
            this._labelSelectedColor.Name = "_labelSelectedColor";
            this._labelSelectedColor.Size = new System.Drawing.Size(0, 13);
            this._labelSelectedColor.TabIndex = 4;
            this._labelSelectedColor.Click += new System.EventHandler(this.OnSelectColorClick);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(85, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Selected Color:";
            // 
            // buttonSelectColor
            // 
            this.buttonSelectColor.Location = new System.Drawing.Point(4, 85);
            this.buttonSelectColor.Name = "buttonSelectColor";
            this.buttonSelectColor.Size = new System.Drawing.Size(75, 23);
            this.buttonSelectColor.TabIndex = 2;
            this.buttonSelectColor.Text = "Select Color";
            this.buttonSelectColor.Click += new System.EventHandler(this.OnSelectColorClick);
            // 
            // _panelOutlines
            // 
            this._panelOutlines.Controls.Add(this._labelSelectedOutlinesWidthValue);
            this._panelOutlines.Controls.Add(this.label1);
            this._panelOutlines.Controls.Add(this._trackBarOutlinesWidth);
            this._panelOutlines.Enabled = false;
            this._panelOutlines.Location = new System.Drawing.Point(4, 28);
            this._panelOutlines.Name = "_panelOutlines";
            this._panelOutlines.Size = new System.Drawing.Size(247, 50);
            this._panelOutlines.TabIndex = 1;
            // 
            // _labelSelectedOutlinesWidthValue
            // 
            this._labelSelectedOutlinesWidthValue.Location = new System.Drawing.Point(225, 12);
            this._labelSelectedOutlinesWidthValue.Name = "_labelSelectedOutlinesWidthValue";
            this._labelSelectedOutlinesWidthValue.Size = new System.Drawing.Size(12, 13);
            this._labelSelectedOutlinesWidthValue.TabIndex = 18;
            this._labelSelectedOutlinesWidthValue.Text = "10";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Outlines Width:";
            // 
            // _trackBarOutlinesWidth
            // 
            this._trackBarOutlinesWidth.Location = new System.Drawing.Point(88, 1);
            this._trackBarOutlinesWidth.Name = "_trackBarOutlinesWidth";
            this._trackBarOutlinesWidth.Properties.Minimum = 1;
            this._trackBarOutlinesWidth.Size = new System.Drawing.Size(112, 45);
            this._trackBarOutlinesWidth.TabIndex = 16;
            this._trackBarOutlinesWidth.Value = 10;
            this._trackBarOutlinesWidth.ValueChanged += new System.EventHandler(this.OnOutlinesWidthValueChanged);
            // 
            // _checkBoxOutlines
            // 
            this._checkBoxOutlines.Location = new System.Drawing.Point(4, 4);
            this._checkBoxOutlines.Name = "_checkBoxOutlines";
            this._checkBoxOutlines.Properties.AutoWidth = true;
            this._checkBoxOutlines.Properties.Caption = "Outlines";
            this._checkBoxOutlines.Size = new System.Drawing.Size(61, 19);
            this._checkBoxOutlines.TabIndex = 0;
            this._checkBoxOutlines.CheckedChanged += new System.EventHandler(this.OnOutlinesCheckedChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(141, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Job Mode Last Passed Index:";
            // 
            // _textBoxJobModeLastPassedIndex
            // 
            this._textBoxJobModeLastPassedIndex.Location = new System.Drawing.Point(151, 3);
            this._textBoxJobModeLastPassedIndex.Name = "_textBoxJobModeLastPassedIndex";
            this._textBoxJobModeLastPassedIndex.Size = new System.Drawing.Size(100, 20);
            this._textBoxJobModeLastPassedIndex.TabIndex = 12;
            this._textBoxJobModeLastPassedIndex.Leave += new System.EventHandler(this.OnJobModeLastPassedIndexLeave);
            // 
            // _panelJobModeLastPassedIndex
            // 
            this._panelJobModeLastPassedIndex.Controls.Add(this.label3);
            this._panelJobModeLastPassedIndex.Controls.Add(this._textBoxJobModeLastPassedIndex);
            this._panelJobModeLastPassedIndex.Location = new System.Drawing.Point(4, 141);
            this._panelJobModeLastPassedIndex.Name = "_panelJobModeLastPassedIndex";
            this._panelJobModeLastPassedIndex.Size = new System.Drawing.Size(254, 26);
            this._panelJobModeLastPassedIndex.TabIndex = 13;
            // 
            // MaskConfigurator
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._panelJobModeLastPassedIndex);
            this.Controls.Add(this._panelOptions);
            this.Controls.Add(this._checkBoxEnabled);
            this.Name = "MaskConfigurator";
            this.Size = new System.Drawing.Size(261, 170);
            ((System.ComponentModel.ISupportInitialize)(this._checkBoxEnabled.Properties)).EndInit();
            this._panelOptions.ResumeLayout(false);
            this._panelOptions.PerformLayout();
            this._panelOutlines.ResumeLayout(false);
            this._panelOutlines.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._trackBarOutlinesWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._checkBoxOutlines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._textBoxJobModeLastPassedIndex.Properties)).EndInit();
            this._panelJobModeLastPassedIndex.ResumeLayout(false);
            this._panelJobModeLastPassedIndex.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Fields - Component

        private System.ComponentModel.IContainer components;

        #endregion

        #region Fields - Component Designer Generated / Updated

        private DevExpress.XtraEditors.CheckEdit _checkBoxEnabled;
        private DevExpress.XtraEditors.PanelControl _panelOptions;
        private DevExpress.XtraEditors.CheckEdit _checkBoxOutlines;
        private DevExpress.XtraEditors.PanelControl _panelOutlines;
        private DevExpress.XtraEditors.LabelControl _labelSelectedOutlinesWidthValue;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TrackBarControl _trackBarOutlinesWidth;
        private System.Windows.Forms.ColorDialog _colorDialog;
        private DevExpress.XtraEditors.LabelControl _labelSelectedColor;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.SimpleButton buttonSelectColor;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.TextEdit _textBoxJobModeLastPassedIndex;
        private DevExpress.XtraEditors.PanelControl _panelJobModeLastPassedIndex;

        #endregion
    }
}
