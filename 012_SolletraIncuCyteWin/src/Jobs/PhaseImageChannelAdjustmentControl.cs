/*
 * A user control for phase-channel display settings: visible brightness and contrast sliders on a
 * dark panel, plus a hidden weight slider and a hidden checkbox whose state turns the whole
 * control on or off. Callers read and write the settings through float properties that scale the
 * sliders' integer positions. InitialzeForDeepView must be called for slider moves to be reported,
 * because only the handlers it attaches raise PhaseChanged. ErrorState and StandardState swap the
 * checkbox caption and turn the panel and checkbox off or back on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.RollUps;
using Solletra.Win.Controls;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win.Jobs
{
    public class PhaseImageChannelAdjustmentControl : AdjustImageChannelImageControlBase,
        IDisableableAdjustImageChannelImageControlBase
    {
        private const string ChannelName = "Phase";

        private System.ComponentModel.IContainer components;
        protected SnSimpleTrackBarControl _phaseBrightnessTrackBar;
        protected SnSimpleTrackBarControl _phaseContrastTrackBar;
        private LabelControl label1;
        private RollupCheckEdit _phaseCheck;
        private PanelControl _controlPanel;
        protected Solletra.IncuCyte.Win.Controls.SnTrackBar _phaseWeight;
        private LabelControl label3;
        private LabelControl label2;

        public PhaseImageChannelAdjustmentControl()
        {
            // The child controls are already read here, so InitializeComponent has run before this
            // body; with the designer layout the collapsed height is 9 + 23 = 32.
            initialHeight = Height;
            _collapsedHeight = _phaseCheck.Location.Y + _phaseCheck.Height;
            // The weight tooltip shows the slider position divided by 10, so position 7 reads
            // "0.7".
            _phaseWeight.ToolTipController = new SnTrackBarToolTipController(PhaseWeightToolTipValue);
            _phaseCheck.TextChanged += _phaseCheck_TextChanged;
            // Ticking or unticking the checkbox enables or disables the entire control, not just
            // the panel.
            _phaseCheck.CheckEdit.CheckedChanged += CheckEdit_CheckedChanged;
            SetupGroupBox();
            Solletra.IncuCyte.Win.Vessels.DeepViews.RecursiveTooltipBinder.Bind(
                IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.PhaseBrightness, _phaseBrightnessTrackBar);
            Solletra.IncuCyte.Win.Vessels.DeepViews.RecursiveTooltipBinder.Bind(
                IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.PhaseContrast, _phaseContrastTrackBar);
            // Contrast positions 0..20 are displayed as -10..10; the stored value keeps no offset.
            _phaseContrastTrackBar.SetDisplayTextDelegate(PhaseContrastControlLabelValue);

        }

        private void CheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            Enabled = _phaseCheck.CheckEdit.Checked;
        }

        private void _phaseCheck_TextChanged(object sender, EventArgs e)
        {
            SetupGroupBox();
        }

        /// <summary>
        /// Refreshes the checkbox, then keeps adding spaces to a string until its width in the
        /// checkbox font is greater than the checkbox's preferred width.
        /// </summary>
        private void SetupGroupBox()
        {
            var str = "";
            _phaseCheck.Refresh();
            while (TextRenderer.MeasureText(str, _phaseCheck.Font).Width <= _phaseCheck.PreferredSize.Width)
            {
                str = str + " ";
            }
        }
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        
        public SnCheckEdit PhaseCheck => _phaseCheck.CheckEdit;

        public DevExpress.XtraEditors.TrackBarControl PhaseBrightnessTrackBar
        {
            get { return _phaseBrightnessTrackBar.TrackBar; }
        }

        public DevExpress.XtraEditors.TrackBarControl PhaseContrastTrackBar
        {
            get { return _phaseContrastTrackBar.TrackBar; }
        }

        public Solletra.IncuCyte.Win.Controls.SnTrackBar PhaseWeight
        {
            get { return _phaseWeight; }
        }

        
        public void InitialzeForDeepView()
        {
            _phaseContrastTrackBar.ValueChanged += _phaseContrastTrackBar_ValueChanged;
            _phaseWeight.ValueChanged += _phaseWeight_ValueChanged;
            _phaseBrightnessTrackBar.ValueChanged += _phaseBrightnessTrackBar_ValueChanged;
        }

        public event Action PhaseChanged = delegate { };

        private void _phaseBrightnessTrackBar_ValueChanged(object sender, EventArgs e)
        {
            PhaseChanged();
        }

        private void _phaseWeight_ValueChanged(object sender, EventArgs e)
        {
            PhaseChanged();
        }

        private void _phaseContrastTrackBar_ValueChanged(object sender, EventArgs e)
        {
            PhaseChanged();
        }

        /// <summary>
        /// The slider runs from -10 to 10, so this reports -0.4 to 0.4. Setting 0.2 gives 0.2 * 25
        /// = 5. Convert.ToInt32 rounds halves to even, so 0.02 gives 0.5, which becomes 0.
        /// </summary>
        public float PhaseBrightness
        {
            get { return (float) _phaseBrightnessTrackBar.Value/25.0f; }
            set { _phaseBrightnessTrackBar.Value = Convert.ToInt32(value*25.0f); }
        }

        /// <summary>
        /// Raw slider position in 0..20. The default of 10 is shown to the user as 0 by
        /// PhaseContrastControlLabelValue.
        /// </summary>
        public float PhaseContrast
        {
            get { return _phaseContrastTrackBar.Value; }
            set { _phaseContrastTrackBar.Value = Convert.ToInt32(value); }
        }

        /// <summary>
        /// The getter divides by 10. The setter truncates toward zero, so 0.37 gives 3.7, which is
        /// stored as 3.
        /// </summary>
        public float PhaseWeightValue
        {
            get { return (_phaseWeight.Value/10.0f); }
            set { _phaseWeight.Value = (int) (value*10.0f); }
        }
        
        /// <summary>
        /// Puts the upper-cased error into the checkbox text and disables both the panel and the
        /// checkbox. StandardState re-enables both the checkbox and the panel.
        /// </summary>
        public void ErrorState(string errorString)
        {
            // A null errorString throws here, before either control is disabled.
            _phaseCheck.Text = ImageType.FriendlyName + " : " + errorString.ToUpper();
            _controlPanel.Enabled = false;
            _phaseCheck.Enabled = false;
            // Raises the enabled-changed notification directly, because the control's own Enabled
            // value does not change here.
            base.OnEnabledChanged(new EventArgs());
        }

        public void StandardState()
        {
            // Restores the plain channel name, not the FriendlyName-prefixed caption. No
            // enabled-changed notification is raised.
            _phaseCheck.Text = ChannelName;
            _controlPanel.Enabled = true;
            _phaseCheck.Enabled = true;
        }

        private string PhaseWeightToolTipValue()
        {
            return ((float) (PhaseWeight.Value/10.0f)).ToString();
        }

        static private string PhaseContrastControlLabelValue( int val)
        {
            // Maps a slider position to its label: 0 gives "-10", 10 gives "0", 20 gives "10".
            return (val - 10).ToString();
        }

        private string PhaseContrastToolTipValue()
        {
            return PhaseContrastControlLabelValue(_phaseContrastTrackBar.Value).ToString();
        }

        private string PhaseBrightnessToolTipValue()
        {
            return _phaseBrightnessTrackBar.Value.ToString();
        }


        public bool IsInputEnabled
        {
            get { return _phaseCheck.CheckEdit.Checked; }
            // Setting a value that differs from the current state fires CheckedChanged, which sets
            // Enabled to the same value.
            set { _phaseCheck.CheckEdit.Checked = value; }
        }

        public DevExpress.XtraEditors.CheckEdit EnablingCheckbox => _phaseCheck.CheckEdit;

        public RollupCheckEdit CheckContainer => _phaseCheck;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Brightness spans -10..10 and starts at -10. Contrast spans 0..20 and starts at 10. The
        /// weight slider and checkbox start hidden, and the checkbox sits at x = 282, past the
        /// 276-pixel width.
        /// </summary>
        protected override void InitializeComponent()
        {
            var contrastSuperToolTip = new SuperToolTip();
            var contrastToolTipTitle = new ToolTipTitleItem();
            var brightnessSuperToolTip = new SuperToolTip();
            var brightnessToolTipTitle = new ToolTipTitleItem();
            var weightSuperToolTip = new SuperToolTip();
            var weightToolTipTitle = new ToolTipTitleItem();
            var weightToolTipItem = new ToolTipItem();
            _controlPanel = new PanelControl();
            label3 = new LabelControl();
            label2 = new LabelControl();
            label1 = new LabelControl();
            _phaseContrastTrackBar = new SnSimpleTrackBarControl();
            _phaseBrightnessTrackBar = new SnSimpleTrackBarControl();
            _phaseCheck = new RollupCheckEdit();
            _phaseWeight = new Solletra.IncuCyte.Win.Controls.SnTrackBar();
            ((System.ComponentModel.ISupportInitialize) _controlPanel).BeginInit();
            _controlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) _phaseWeight).BeginInit();
            ((System.ComponentModel.ISupportInitialize) _phaseWeight.Properties).BeginInit();
            SuspendLayout();
            // 
            // _controlPanel
            // 
            _controlPanel.Appearance.BackColor = Color.FromArgb(51, 56, 59);
            _controlPanel.Appearance.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _controlPanel.Appearance.ForeColor = Color.LightGray;
            _controlPanel.Appearance.Options.UseBackColor = true;
            _controlPanel.Appearance.Options.UseFont = true;
            _controlPanel.Appearance.Options.UseForeColor = true;
            _controlPanel.BorderStyle = BorderStyles.NoBorder;
            _controlPanel.Controls.Add(label3);
            _controlPanel.Controls.Add(label2);
            _controlPanel.Controls.Add(_phaseContrastTrackBar);
            _controlPanel.Controls.Add(_phaseBrightnessTrackBar);
            _controlPanel.Controls.Add(_phaseWeight);
            _controlPanel.Controls.Add(label1);
            _controlPanel.Location = new Point(0, 0);
            _controlPanel.LookAndFeel.SkinName = "DevExpress Dark Style";
            _controlPanel.LookAndFeel.Style = LookAndFeelStyle.Flat;
            _controlPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            _controlPanel.Name = "_controlPanel";
            _controlPanel.Size = new Size(276, 79);
            _controlPanel.TabIndex = 0;
            _controlPanel.UseDisabledStatePainter = false;
            // 
            // label3
            // 
            label3.Appearance.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label3.Appearance.ForeColor = Color.LightGray;
            label3.Location = new Point(51, 37);
            label3.LookAndFeel.Style = LookAndFeelStyle.Flat;
            label3.LookAndFeel.UseDefaultLookAndFeel = false;
            label3.Name = "label3";
            label3.Size = new Size(49, 16);
            label3.TabIndex = 82;
            label3.Text = "Contrast";
            // 
            // label2
            // 
            label2.Appearance.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Appearance.ForeColor = Color.LightGray;
            label2.Location = new Point(50, 11);
            label2.LookAndFeel.Style = LookAndFeelStyle.Flat;
            label2.LookAndFeel.UseDefaultLookAndFeel = false;
            label2.Name = "label2";
            label2.Size = new Size(62, 16);
            label2.TabIndex = 81;
            label2.Text = "Brightness";
            // 
            // label1
            // 
            label1.Location = new Point(3, 7);
            label1.Name = "label1";
            label1.Size = new Size(38, 13);
            label1.TabIndex = 0;
            label1.Text = "Weight:";
            label1.Visible = false;
            // 
            // _phaseContrastTrackBar
            // 
            _phaseContrastTrackBar.BackColor = Color.FromArgb(51, 56, 59);
            _phaseContrastTrackBar.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _phaseContrastTrackBar.ForeColor = Color.WhiteSmoke;
            _phaseContrastTrackBar.LargeChange = 3;
            _phaseContrastTrackBar.LineColor = Color.DarkGray;
            _phaseContrastTrackBar.Location = new Point(126, 33);
            _phaseContrastTrackBar.Margin = new Padding(3, 4, 3, 4);
            _phaseContrastTrackBar.Name = "_phaseContrastTrackBar";
            _phaseContrastTrackBar.ShowValueInline = true;
            _phaseContrastTrackBar.ShowValueToolTip = false;
            _phaseContrastTrackBar.Size = new Size(147, 29);
            contrastToolTipTitle.Text = "Phase Contrast:";
            contrastSuperToolTip.Items.Add(contrastToolTipTitle);
            _phaseContrastTrackBar.SuperTip = contrastSuperToolTip;
            _phaseContrastTrackBar.TabIndex = 3;
            _phaseContrastTrackBar.ThumbColor = Color.WhiteSmoke;
            _phaseContrastTrackBar.TickFrequency = 1;
            _phaseContrastTrackBar.TickStyle = TickStyle.None;
            _phaseContrastTrackBar.ToolTipController = null;
            _phaseContrastTrackBar.TrackBarMax = 20;
            _phaseContrastTrackBar.TrackBarMin = 0;
            _phaseContrastTrackBar.TrackbarThickness = 2;
            _phaseContrastTrackBar.TrackbarThumbDiameter = 12;
            _phaseContrastTrackBar.Value = 10;
            // 
            // _phaseBrightnessTrackBar
            // 
            _phaseBrightnessTrackBar.BackColor = Color.FromArgb(51, 56, 59);
            _phaseBrightnessTrackBar.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _phaseBrightnessTrackBar.ForeColor = Color.WhiteSmoke;
            _phaseBrightnessTrackBar.LargeChange = 3;
            _phaseBrightnessTrackBar.LineColor = Color.DarkGray;
            _phaseBrightnessTrackBar.Location = new Point(126, 6);
            _phaseBrightnessTrackBar.Margin = new Padding(3, 4, 3, 4);
            _phaseBrightnessTrackBar.Name = "_phaseBrightnessTrackBar";
            _phaseBrightnessTrackBar.ShowValueInline = true;
            _phaseBrightnessTrackBar.ShowValueToolTip = false;
            _phaseBrightnessTrackBar.Size = new Size(147, 30);
            brightnessToolTipTitle.Text = "Phase Brightness:";
            brightnessSuperToolTip.Items.Add(brightnessToolTipTitle);
            _phaseBrightnessTrackBar.SuperTip = brightnessSuperToolTip;
            _phaseBrightnessTrackBar.TabIndex = 2;
            _phaseBrightnessTrackBar.ThumbColor = Color.WhiteSmoke;
            _phaseBrightnessTrackBar.TickFrequency = 1;
            _phaseBrightnessTrackBar.TickStyle = TickStyle.None;
            _phaseBrightnessTrackBar.ToolTipController = null;
            _phaseBrightnessTrackBar.TrackBarMax = 10;
            _phaseBrightnessTrackBar.TrackBarMin = -10;
            _phaseBrightnessTrackBar.TrackbarThickness = 2;
            _phaseBrightnessTrackBar.TrackbarThumbDiameter = 12;
            _phaseBrightnessTrackBar.Value = -10;
            // 
            // _phaseCheck
            // 
            _phaseCheck.Anchor = AnchorStyles.Left;
            _phaseCheck.BackColor = Color.FromArgb(51, 56, 59);
            _phaseCheck.CheckEditFont = new Font("Arial", 12f);
            _phaseCheck.CheckEditForeColor = Color.LightGray;
            _phaseCheck.CheckEditText = "checkEdit1";
            _phaseCheck.Location = new Point(282, 9);
            _phaseCheck.Margin = new Padding(3, 4, 3, 4);
            _phaseCheck.Name = "_phaseCheck";
            _phaseCheck.Padding = new Padding(2);
            _phaseCheck.Size = new Size(59, 23);
            _phaseCheck.TabIndex = 0;
            _phaseCheck.Visible = false;
            // 
            // _phaseWeight
            // 
            _phaseWeight.EditValue = null;
            _phaseWeight.Location = new Point(44, 3);
            _phaseWeight.Name = "_phaseWeight";
            _phaseWeight.Properties.AutoSize = false;
            _phaseWeight.Properties.LargeChange = 1;
            _phaseWeight.Properties.LookAndFeel.SkinName = "CustomSkin_Lilian";
            _phaseWeight.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            _phaseWeight.Properties.ShowValueToolTip = true;
            _phaseWeight.Properties.TickStyle = TickStyle.None;
            _phaseWeight.Size = new Size(149, 30);
            weightToolTipTitle.Text = "Phase Weight:";
            weightToolTipItem.LeftIndent = 6;
            weightToolTipItem.Text = "test";
            weightSuperToolTip.Items.Add(weightToolTipTitle);
            weightSuperToolTip.Items.Add(weightToolTipItem);
            _phaseWeight.SuperTip = weightSuperToolTip;
            _phaseWeight.TabIndex = 80;
            _phaseWeight.Visible = false;
            // 
            // PhaseImageChannelAdjustmentControl
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(51, 56, 59);
            Controls.Add(_phaseCheck);
            Controls.Add(_controlPanel);
            Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.LightGray;
            Margin = new Padding(0, 3, 0, 3);
            MinimumSize = new Size(215, 82);
            Name = "PhaseImageChannelAdjustmentControl";
            Size = new Size(276, 82);
            ((System.ComponentModel.ISupportInitialize) _controlPanel).EndInit();
            _controlPanel.ResumeLayout(false);
            _controlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) _phaseWeight.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize) _phaseWeight).EndInit();
            ResumeLayout(false);
        }
    }
}
