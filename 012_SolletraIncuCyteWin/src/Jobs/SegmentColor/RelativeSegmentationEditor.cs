/*
 * Edits three segmentation settings. Object size is written to BackgroundSubRadius through a
 * fixed-choice combo box, and sensitivity is written to BackgroundThreshold1 through a 1–7 track
 * bar. Minimum cell width stays in its spin edit and is read through MinCellWidth. LoadContext
 * stores the shared definition, detaches all handlers, fills the controls and reattaches the
 * handlers, so loading raises nothing. After that, combo and track bar changes update the
 * definition and raise ProcDefChanged. Min-cell-width changes raise ProcDefChanged and then hand
 * the spin edit to the MinCellWidth_ValueChanged callback.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;
using System;
using System.ComponentModel;
using System.Linq;

namespace Solletra.IncuCyte.Win.Jobs.SegmentColor
{
    public class RelativeSegmentationEditor : IcControlBase, IProcDefChanged
    {
        private ColorSegmentationEngDef _params;
        private IContainer components = null;
        private DevExpress.XtraEditors.LabelControl _objSizeLabel;
        private DevExpress.XtraEditors.LabelControl _sensitivityLabel;
        private Solletra.Win.Controls.SnSimpleTrackBarControl _sensitivityTrkBar;
        private Solletra.IncuCyte.Win.Controls.SnSpinEdit _minCellWidth;
        private DevExpress.XtraEditors.LabelControl _minCellWidthLabel;
        private Solletra.Win.Controls.SnComboBoxEdit _objSizeComboBox;

        public event Action ProcDefChanged = delegate { };

        /// <summary>
        /// The display mapping and tooltips are set once per instance here rather than in
        /// LoadContext, so repeated loads do not redo them.
        /// </summary>
        public RelativeSegmentationEditor()
        {
            _sensitivityTrkBar.SetDisplayTextDelegate(SensitivityDisplay);
            _sensitivityTrkBar.InvertLayout = true;
            InitializeToolTips();
        }

        /// <summary>
        /// Shows track positions in reverse: position 1 displays "3", the default 4 displays "0"
        /// and 7 displays "-3".
        /// </summary>
        private string SensitivityDisplay(int val) => (4 - val).ToString();

        /// <summary>
        /// Maps track positions to half-steps: position 4 reads as 2.0 and 7 as 3.5. The setter
        /// doubles and truncates, so 1.7 becomes position 3 and reads back as 1.5.
        /// </summary>
        private float Sensitivity
        {
            get => (float)_sensitivityTrkBar.Value / 2;
            set => _sensitivityTrkBar.Value = (int)(value * 2);
        }

        public float MinCellWidth
        {
            get => _minCellWidth.GetFloat();
            set => _minCellWidth.SetFloat(value);
        }

        /// <summary>
        /// Optional callback; it may stay null because it is invoked with a null-conditional call.
        /// </summary>
        public Action<Solletra.IncuCyte.Win.Controls.SnSpinEdit> MinCellWidth_ValueChanged { get; set; }

        public void LoadContext(ColorSegmentationEngDef parms)
        {
            _params = parms;
            StopObserving();
            InitParams();
            StartObserving();
        }

        private void InitParams()
        {
            Sensitivity = (float)_params.BackgroundThreshold1;
            // No definition field is read for this, so every load resets the spin edit to 9 and
            // discards any earlier entry.
            MinCellWidth = 9; // Default.

            var sizes = new[] { 30, 60, 100 };
            // Items are appended without clearing, so each LoadContext call adds the three sizes
            // again.
            _objSizeComboBox.Properties.Items.AddRange(sizes);

            // This compares an int with the float radius. A radius of 60 matches and adds nothing,
            // while 45.5 is appended, so the current radius is always in the list.
            if (!sizes.Any(r => r == _params.BackgroundSubRadius))
            {
                _objSizeComboBox.Properties.Items.Add(_params.BackgroundSubRadius);
            }

            // Selects the first item whose text parses to the stored radius. Handlers are detached
            // at this point, so the selection does not write back.
            for (int i = 0; i < _objSizeComboBox.Properties.Items.Count; i++)
            {
                if (float.Parse(_objSizeComboBox.Properties.Items[i].ToString()) == _params.BackgroundSubRadius)
                {
                    _objSizeComboBox.SelectedItem = _objSizeComboBox.Properties.Items[i];
                    break;
                }
            }
        }

        private void InitializeToolTips()
        {
            _objSizeComboBox.SetSuperTip("Choose from the list the value closest to the object diameter.", "Object Size");
            _minCellWidth.SetSuperTip("Defines the minimum size to be considered an active object. It also defines the size at which cell bodies transition into neurites. ", "Minimum Cell Width");
            _sensitivityTrkBar.SuperTip = ControlExtensions.CreateSuperTip("Move the slider to the right in order to increase sensitivity and include dimmer objects.", "Sensitivity");
        }

        private void StartObserving()
        {
            _sensitivityTrkBar.ValueChanged += _sensitivityTrkBar_ValueChanged;
            _minCellWidth.ValueChanged += _minCellWidth_ValueChanged;
            _objSizeComboBox.SelectedIndexChanged += _objSizeComboBox_SelectedIndexChanged;
        }

        private void StopObserving()
        {
            _sensitivityTrkBar.ValueChanged -= _sensitivityTrkBar_ValueChanged;
            _minCellWidth.ValueChanged -= _minCellWidth_ValueChanged;
            _objSizeComboBox.SelectedIndexChanged -= _objSizeComboBox_SelectedIndexChanged;
        }

        private void _objSizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            _params.BackgroundSubRadius = float.Parse(_objSizeComboBox.SelectedItem.ToString());
            ProcDefChanged();
        }

        private void _sensitivityTrkBar_ValueChanged(object arg1, EventArgs arg2)
        {
            _params.BackgroundThreshold1 = Sensitivity;
            ProcDefChanged();
        }

        /// <summary>
        /// Nothing is written to the definition; subscribers read the value from the passed spin
        /// edit.
        /// </summary>
        private void _minCellWidth_ValueChanged()
        {
            ProcDefChanged();
            MinCellWidth_ValueChanged?.Invoke(_minCellWidth);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // When the editor gains a parent and holds an editable definition, the current
            // selections are pushed into it. The radius is skipped if no item is selected.
            if ((Parent != null) && (_params != null) && !_params.ReadOnly)
            {
                if (_objSizeComboBox.SelectedItem != null)
                {
                    _params.BackgroundSubRadius = float.Parse(_objSizeComboBox.SelectedItem.ToString());
                }

                _params.BackgroundThreshold1 = Sensitivity;
                ProcDefChanged();
            }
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
            _objSizeLabel = new DevExpress.XtraEditors.LabelControl();
            _sensitivityLabel = new DevExpress.XtraEditors.LabelControl();
            _sensitivityTrkBar = new Solletra.Win.Controls.SnSimpleTrackBarControl();
            _minCellWidth = new IncuCyte.Win.Controls.SnSpinEdit();
            _minCellWidthLabel = new DevExpress.XtraEditors.LabelControl();
            _objSizeComboBox = new Solletra.Win.Controls.SnComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(_minCellWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_objSizeComboBox.Properties)).BeginInit();
            SuspendLayout();
            // 
            // _objSizeLabel
            // 
            _objSizeLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            _objSizeLabel.Appearance.ForeColor = System.Drawing.Color.White;
            _objSizeLabel.Appearance.Options.UseFont = true;
            _objSizeLabel.Appearance.Options.UseForeColor = true;
            _objSizeLabel.Location = new System.Drawing.Point(35, 6);
            _objSizeLabel.Name = "_objSizeLabel";
            _objSizeLabel.Size = new System.Drawing.Size(98, 16);
            _objSizeLabel.TabIndex = 2;
            _objSizeLabel.Text = "Object Size (µm)";
            // 
            // _sensitivityLabel
            // 
            _sensitivityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            _sensitivityLabel.Appearance.ForeColor = System.Drawing.Color.White;
            _sensitivityLabel.Appearance.Options.UseFont = true;
            _sensitivityLabel.Appearance.Options.UseForeColor = true;
            _sensitivityLabel.Location = new System.Drawing.Point(35, 59);
            _sensitivityLabel.Name = "_sensitivityLabel";
            _sensitivityLabel.Size = new System.Drawing.Size(59, 16);
            _sensitivityLabel.TabIndex = 4;
            _sensitivityLabel.Text = "Sensitivity";
            // 
            // _sensitivityTrkBar
            // 
            _sensitivityTrkBar.BackColor = System.Drawing.Color.Transparent;
            _sensitivityTrkBar.ForeColor = System.Drawing.Color.WhiteSmoke;
            _sensitivityTrkBar.LargeChange = 5;
            _sensitivityTrkBar.LineColor = System.Drawing.Color.DarkGray;
            _sensitivityTrkBar.Location = new System.Drawing.Point(157, 55);
            _sensitivityTrkBar.Name = "_sensitivityTrkBar";
            _sensitivityTrkBar.ShowValueInline = true;
            _sensitivityTrkBar.ShowValueToolTip = false;
            _sensitivityTrkBar.Size = new System.Drawing.Size(130, 30);
            _sensitivityTrkBar.SuperTip = null;
            _sensitivityTrkBar.TabIndex = 5;
            _sensitivityTrkBar.ThumbColor = System.Drawing.Color.WhiteSmoke;
            _sensitivityTrkBar.TickFrequency = 1;
            _sensitivityTrkBar.TickStyle = System.Windows.Forms.TickStyle.None;
            _sensitivityTrkBar.ToolTipController = null;
            _sensitivityTrkBar.TrackBarMax = 7;
            _sensitivityTrkBar.TrackBarMin = 1;
            _sensitivityTrkBar.TrackbarThickness = 2;
            _sensitivityTrkBar.TrackbarThumbDiameter = 12;
            _sensitivityTrkBar.Value = 4;
            // 
            // _minCellWidth
            // 
            _minCellWidth.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            _minCellWidth.IsFloatValue = true;
            _minCellWidth.Location = new System.Drawing.Point(157, 29);
            _minCellWidth.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            _minCellWidth.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            _minCellWidth.Mode = Win.Controls.LookMode.Text;
            _minCellWidth.Name = "_minCellWidth";
            _minCellWidth.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            _minCellWidth.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            _minCellWidth.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            _minCellWidth.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            _minCellWidth.Properties.Appearance.Options.UseBackColor = true;
            _minCellWidth.Properties.Appearance.Options.UseFont = true;
            _minCellWidth.Properties.Appearance.Options.UseForeColor = true;
            _minCellWidth.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            _minCellWidth.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            _minCellWidth.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            _minCellWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            _minCellWidth.Properties.Mask.ShowPlaceHolders = false;
            _minCellWidth.Properties.Name = "Properties";
            _minCellWidth.Properties.NullValuePromptShowForEmptyValue = true;
            _minCellWidth.Properties.ValidateOnEnterKey = true;
            _minCellWidth.Size = new System.Drawing.Size(77, 24);
            _minCellWidth.TabIndex = 25;
            _minCellWidth.Value = new decimal(new int[] { 90000, 0, 0, 262144 });
            // 
            // _minCellWidthLabel
            // 
            _minCellWidthLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            _minCellWidthLabel.Appearance.ForeColor = System.Drawing.Color.White;
            _minCellWidthLabel.Appearance.Options.UseFont = true;
            _minCellWidthLabel.Appearance.Options.UseForeColor = true;
            _minCellWidthLabel.Location = new System.Drawing.Point(35, 33);
            _minCellWidthLabel.Name = "_minCellWidthLabel";
            _minCellWidthLabel.Size = new System.Drawing.Size(115, 16);
            _minCellWidthLabel.TabIndex = 24;
            _minCellWidthLabel.Text = "Min Cell Width (µm)";
            // 
            // _objSizeComboBox
            // 
            _objSizeComboBox.Location = new System.Drawing.Point(157, 3);
            _objSizeComboBox.Name = "_objSizeComboBox";
            _objSizeComboBox.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            _objSizeComboBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            _objSizeComboBox.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            _objSizeComboBox.Properties.Appearance.Options.UseBackColor = true;
            _objSizeComboBox.Properties.Appearance.Options.UseFont = true;
            _objSizeComboBox.Properties.Appearance.Options.UseForeColor = true;
            _objSizeComboBox.Properties.AppearanceDropDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            _objSizeComboBox.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 9.75F);
            _objSizeComboBox.Properties.AppearanceDropDown.Options.UseBackColor = true;
            _objSizeComboBox.Properties.AppearanceDropDown.Options.UseFont = true;
            _objSizeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            _objSizeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            _objSizeComboBox.Size = new System.Drawing.Size(77, 24);
            _objSizeComboBox.TabIndex = 26;
            // 
            // RelativeSegmentationEditor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(_objSizeComboBox);
            Controls.Add(_minCellWidth);
            Controls.Add(_minCellWidthLabel);
            Controls.Add(_sensitivityTrkBar);
            Controls.Add(_sensitivityLabel);
            Controls.Add(_objSizeLabel);
            Name = "RelativeSegmentationEditor";
            Size = new System.Drawing.Size(276, 95);
            ((System.ComponentModel.ISupportInitialize)(_minCellWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_objSizeComboBox.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
