/*
 * Builds and runs a WinForms panel for one mask channel: an enabling check box, an outlines on/off
 * toggle, an outline-width slider and a mask colour picker. Each constructor hooks the check-box
 * and toggle handlers and records the expanded and collapsed heights. ImageMode then picks the
 * width label and decides whether the outlines row is shown, which resizes the control. Ticking
 * the mask enables the inner panel. For skeleton and neurite masks, ticking it also drives the
 * hidden outlines toggle. Toggling outlines enables the width slider and its label together.
 */
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Images.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.Win.Forms;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.RollUps;

namespace Solletra.IncuCyte.Win.Jobs
{
    public class MaskImageChannelImageAdjustmentControl : AdjustImageChannelImageControlBase, IDisableableAdjustImageChannelImageControlBase, IMaskEditor, IMaskImageAdjustmentControl
    {
        #region internal class variables
        #region private class variables

        #region private constants

        private const int OUTLINE_CHECKBOX_TABLE_HEIGHT = 22;

        #endregion private constants

        private SnColorDialog _colorDialog;
        private List<AdjustImageChannelImageControlBase> _addedControls = new List<AdjustImageChannelImageControlBase>();
        private ImageType _representativeImageType;
        private Point _originalClrBtnLoc;
        private Point _originalColorLoc;
        /// <summary>
        /// Colour handed in by the parameterised constructor and used as the colour dialog's
        /// default.
        /// </summary>
        private Color _initialColor;

        private IContainer components;
        private SnColorPicker _maskColorButton;
        private SnRoundToggleSwitchControl _maskOutlines;
        private LabelControl _colorLbl;
        private RollupCheckEdit _mask;
        private SnSimpleTrackBarControl _maskOutlineWidth;
        private LabelControl _maskOutlineLbl;
        private PanelControl _controlPanel;
        private PanelControl panel1;
        private PanelControl panel2;
        private SnLayoutControl _outlinesLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _outlinesRootLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _maskOutlinesLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _outlineWidthLayoutControlItem;
        private LabelControl labelControl1;
        private LabelControl labelControl2;

        #endregion private class variables

        /// <summary>
        /// Unlike the parameterised constructor, this one also saves the label and button
        /// positions, applies the on/off palette to the toggle and binds the tooltips.
        /// </summary>
        public MaskImageChannelImageAdjustmentControl()
        {
            initialHeight = Height;
            // The collapsed height is the bottom edge of the check box; with the layout values
            // below that is 9 + 19 = 28.
            _collapsedHeight = _mask.Location.Y + _mask.Height;
            _maskOutlines.CheckedChanged += _maskOutlines_CheckedChanged;
            _mask.CheckEdit.CheckedChanged += _mask_CheckedChanged;
            _colorDialog = new SnColorDialog();
            _originalColorLoc = _colorLbl.Location;
            _originalClrBtnLoc = _maskColorButton.Location;
            SetupGroupBox();
            _maskOutlines.UpdatePalette(SnRoundTogglePresetColorPalettes.SnRoundToggleOnOffPalette);
            Vessels.DeepViews.RecursiveTooltipBinder.Bind(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.MaskOutlineWidth, _maskOutlineWidth);
            Vessels.DeepViews.RecursiveTooltipBinder.Bind(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.MaskOutlines, _maskOutlines);
            _maskColorButton.SetSuperTip(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.MaskColor);
        }

        /// <summary>
        /// Passes the blending index to the base, then seeds both the colour dialog default and the
        /// picker with the given colour, so a cancelled dialog leaves that colour in place.
        /// </summary>
        public MaskImageChannelImageAdjustmentControl(Color initialColor, string maskName, int maskImageBlendingIndex)
            : base(maskImageBlendingIndex)
        {
            _initialColor = initialColor;
            _colorDialog = new SnColorDialog();
            _colorDialog.DefaultColor = _initialColor;
            _mask.Text = maskName;
            _maskColorButton.Color = initialColor;
            _maskOutlines.CheckedChanged += _maskOutlines_CheckedChanged;
            _mask.CheckEdit.CheckedChanged += _mask_CheckedChanged;
            initialHeight = Height;
            _collapsedHeight = _mask.Location.Y + _mask.Height;
            SetupGroupBox();
        }

        private string OutlineWidthToolTip()
        {
            return _maskOutlineWidth.Value.ToString();
        }

        /// <summary>
        /// Appends spaces until the measured text width, in the check box font, exceeds the check
        /// box's preferred width. Each added space widens the measurement, which is what ends the
        /// loop.
        /// </summary>
        private void SetupGroupBox()
        {
            var dashes = "";
            while (true)
            {
                var size = TextRenderer.MeasureText(dashes, _mask.Font);
                if (size.Width > _mask.PreferredSize.Width)
                {
                    break;
                }
                dashes += " ";
            }
        }

        /// <summary>
        /// The slider and its label are enabled only while outlines are on, so a width cannot be
        /// changed for outlines that are not drawn.
        /// </summary>
        void _maskOutlines_CheckedChanged()
        {
            _maskOutlineWidth.Enabled = _maskOutlines.Checked;
            _maskOutlineLbl.Enabled = _maskOutlines.Checked;
        }

        /// <summary>
        /// Matches the panel to the check box state once loading is done, because the layout code
        /// leaves the panel enabled whatever the check box shows.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _controlPanel.Enabled = _mask.CheckEdit.Checked;
        }

        public string MaskName { set { _mask.Text = value; } }
        /// <summary>
        /// The setter also moves the dialog default, so the next dialog opens on the colour just
        /// set.
        /// </summary>
        public Color MaskColor
        {
            get { return _maskColorButton.Color; }
            set
            {
                if (_colorDialog != null)
                {
                    _colorDialog.DefaultColor = value;
                }
                _maskColorButton.Color = value;
            }
        }

        public DevExpress.XtraEditors.CheckEdit MaskCheckBox { get { return _mask.CheckEdit; } }
        public SnRoundToggleSwitchControl OutlinesCheckBox { get { return _maskOutlines; } }
        public TrackBarControl OutlineWidthTrackBar { get { return _maskOutlineWidth.TrackBar; } }
        public SnColorPicker MaskColorButton { get { return _maskColorButton; } }

        /// <summary>
        /// Opens the dialog on the current colour. Only an OK result replaces the picker colour;
        /// any other result leaves it unchanged.
        /// </summary>
        public void MaskColorButtonClicked()
        {
            if (_colorDialog.ShowColorDialog(this, _maskColorButton.Color) != DialogResult.OK)
            {
                return;
            }
            _maskColorButton.Color = _colorDialog.Color;
        }

        /// <summary>
        /// The outlines row follows the check box's Enabled flag, not its ticked state. The ticked
        /// state is then applied through EnableSubControlsAppropriately.
        /// </summary>
        void _mask_CheckedChanged(object sender, EventArgs e)
        {
            _maskOutlinesLayoutControlItem.Enabled = _mask.Enabled;
            EnableSubControlsAppropriately();
        }

        /// <summary>
        /// Shows the message upper-cased in place of the mask name and disables both the whole
        /// control and the check box. It then raises EnabledChanged explicitly.
        /// </summary>
        public void ErrorState(string errorString)
        {
            _mask.Text = errorString.ToUpper();
            Enabled = false;
            _mask.Enabled = false;
            OnEnabledChanged(new EventArgs());
        }

        /// <summary>
        /// Re-enables the check box, the panel and the control but leaves the text as it is, so the
        /// error message stays until MaskName is set again.
        /// </summary>
        public void StandardState()
        {
            _mask.Enabled = true;
            _controlPanel.Enabled = true;
            Enabled = true;
        }

        /// <summary>
        /// The panel is enabled exactly when the mask is ticked. For skeleton and neurite masks the
        /// outlines toggle is hidden, so it is set to the tick state to keep it in step.
        /// </summary>
        internal void EnableSubControlsAppropriately()
        {
            _controlPanel.Enabled = _mask.CheckEdit.Checked;


            if (_representativeImageType is AngSkeletonMaskImageType || (_representativeImageType is NtNeuriteMaskImageType))
            {
                _maskOutlines.Checked = _mask.CheckEdit.Checked;
            }
        }

        /// <summary>
        /// Stores the type for EnableSubControlsAppropriately. Skeleton and neurite masks get a
        /// right-anchored label and no outlines row; every other type gets "Outline Width" and the
        /// row.
        /// </summary>
        public void ImageMode(ImageType imgType)
        {
            _representativeImageType = imgType;
            if (imgType is AngSkeletonMaskImageType)
            {
                _maskOutlineLbl.Text = "Skeleton Width";
                _maskOutlineLbl.Anchor = AnchorStyles.Right;
                OutlinesCheckVisible = false;
            }
            else if (imgType is NtNeuriteMaskImageType)
            {
                _maskOutlineLbl.Text = "Neurite Width";
                _maskOutlineLbl.Anchor = AnchorStyles.Right;
                OutlinesCheckVisible = false;
            }
            else
            {
                _maskOutlineLbl.Text = "Outline Width";
                _maskOutlineLbl.Anchor = AnchorStyles.Left;
                OutlinesCheckVisible = true;
            }
        }

        /// <summary>
        /// Hiding the row shrinks the control to the width row plus 2 pixels, 80 + 2 = 82 with the
        /// layout values. Showing it restores the full layout height of 120.
        /// </summary>
        bool OutlinesCheckVisible
        {
            set
            {
                if (!value)
                {
                    _maskOutlinesLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    Height = _outlineWidthLayoutControlItem.Height + 2;
                }
                else
                {
                    _maskOutlinesLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    Height = _outlinesLayoutControl.Height;
                }
            }
        }


        #endregion internal class variables
        /// <summary>
        /// Wired to the check box's TextChanged in InitializeComponent, so a new mask name or error
        /// text is measured again.
        /// </summary>
        void _mask_TextChanged(object sender, EventArgs e)
        {
            SetupGroupBox();
        }

        /// <summary>
        /// Reads and writes the mask check box directly, so setting it goes through the same
        /// CheckedChanged handling as a click.
        /// </summary>
        public bool IsInputEnabled
        {
            get { return _mask.CheckEdit.Checked; }
            set { _mask.CheckEdit.Checked = value; }
        }

        public DevExpress.XtraEditors.CheckEdit EnablingCheckbox
        {
            get { return _mask.CheckEdit; }
        }

        

        public RollupCheckEdit CheckContainer
        {
            get { return _mask; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout inside suspended layout and Begin/EndInit pairs. The table rows are 33
        /// and 67 percent of 120, about 40 and 80, matching the outlines panel and the width/colour
        /// panel. The check box and colour label sit at x 276 or beyond, outside the 276-wide
        /// control, and are hidden.
        /// </summary>
        protected override void InitializeComponent()
        {
            var columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            var rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            var rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            _controlPanel = new PanelControl();
            _outlinesLayoutControl = new SnLayoutControl();
            panel2 = new PanelControl();
            labelControl1 = new LabelControl();
            _maskOutlines = new SnRoundToggleSwitchControl();
            panel1 = new PanelControl();
            labelControl2 = new LabelControl();
            _maskOutlineWidth = new SnSimpleTrackBarControl();
            _maskColorButton = new SnColorPicker();
            _maskOutlineLbl = new LabelControl();
            _outlinesRootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            _maskOutlinesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _outlineWidthLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _colorLbl = new LabelControl();
            _mask = new RollupCheckEdit();
            ((ISupportInitialize)_controlPanel).BeginInit();
            _controlPanel.SuspendLayout();
            ((ISupportInitialize)_outlinesLayoutControl).BeginInit();
            _outlinesLayoutControl.SuspendLayout();
            ((ISupportInitialize)panel2).BeginInit();
            panel2.SuspendLayout();
            ((ISupportInitialize)panel1).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)_outlinesRootLayoutControlGroup).BeginInit();
            ((ISupportInitialize)_maskOutlinesLayoutControlItem).BeginInit();
            ((ISupportInitialize)_outlineWidthLayoutControlItem).BeginInit();
            SuspendLayout();
            // 
            // _controlPanel
            // 
            _controlPanel.Appearance.BackColor = Color.FromArgb(51, 56, 59);
            _controlPanel.Appearance.Options.UseBackColor = true;
            _controlPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _controlPanel.Controls.Add(_outlinesLayoutControl);
            _controlPanel.Location = new Point(0, 0);
            _controlPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _controlPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            _controlPanel.Name = "_controlPanel";
            _controlPanel.Size = new Size(276, 120);
            _controlPanel.TabIndex = 5;
            _controlPanel.UseDisabledStatePainter = false;
            // 
            // _outlinesLayoutControl
            // 
            _outlinesLayoutControl.AllowCustomization = false;
            _outlinesLayoutControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _outlinesLayoutControl.Appearance.Control.BackColor = Color.Transparent;
            _outlinesLayoutControl.Appearance.Control.Options.UseBackColor = true;
            _outlinesLayoutControl.Appearance.ControlDisabled.BackColor = Color.Transparent;
            _outlinesLayoutControl.Appearance.ControlDisabled.Options.UseBackColor = true;
            _outlinesLayoutControl.Appearance.DisabledLayoutItem.BackColor = Color.Transparent;
            _outlinesLayoutControl.Appearance.DisabledLayoutItem.Options.UseBackColor = true;
            _outlinesLayoutControl.BackColor = Color.Transparent;
            _outlinesLayoutControl.Controls.Add(panel2);
            _outlinesLayoutControl.Controls.Add(panel1);
            _outlinesLayoutControl.Location = new Point(0, 0);
            _outlinesLayoutControl.LookAndFeel.SkinName = "VS2010";
            _outlinesLayoutControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _outlinesLayoutControl.LookAndFeel.UseDefaultLookAndFeel = false;
            _outlinesLayoutControl.Name = "_outlinesLayoutControl";
            _outlinesLayoutControl.Root = _outlinesRootLayoutControlGroup;
            _outlinesLayoutControl.Size = new Size(276, 120);
            _outlinesLayoutControl.TabIndex = 9;
            // 
            // panel2
            // 
            panel2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel2.Appearance.BackColor = Color.Transparent;
            panel2.Appearance.Options.UseBackColor = true;
            panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panel2.Controls.Add(labelControl1);
            panel2.Controls.Add(_maskOutlines);
            panel2.Location = new Point(0, 0);
            panel2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            panel2.LookAndFeel.UseDefaultLookAndFeel = false;
            panel2.Name = "panel2";
            panel2.Size = new Size(276, 40);
            panel2.TabIndex = 7;
            panel2.UseDisabledStatePainter = false;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.BackColor = Color.FromArgb(51, 56, 59);
            labelControl1.Appearance.Font = new Font("Arial", 10f);
            labelControl1.Appearance.ForeColor = Color.LightGray;
            labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelControl1.AppearanceDisabled.BackColor = Color.Transparent;
            labelControl1.AppearanceDisabled.ForeColor = Color.Black;
            labelControl1.Location = new Point(45, 11);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(48, 16);
            labelControl1.TabIndex = 7;
            labelControl1.Text = "Outlines";
            // 
            // _maskOutlines
            // 
            _maskOutlines.Anchor = AnchorStyles.Right;
            _maskOutlines.BackColor = Color.FromArgb(51, 56, 59);
            _maskOutlines.Checked = false;
            _maskOutlines.CheckedColor = Color.FromArgb(50, 156, 233);
            _maskOutlines.CheckedText = "ON";
            _maskOutlines.Font = new Font("Arial", 9.75f);
            _maskOutlines.ForeColor = Color.LightGray;
            _maskOutlines.Location = new Point(139, 4);
            _maskOutlines.Margin = new Padding(3, 4, 3, 4);
            _maskOutlines.Name = "_maskOutlines";
            _maskOutlines.Size = new Size(91, 33);
            _maskOutlines.TabIndex = 6;
            _maskOutlines.ToggleColor = Color.Silver;
            _maskOutlines.UncheckedColor = Color.Black;
            _maskOutlines.UncheckedText = "OFF";
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel1.Appearance.BackColor = Color.FromArgb(51, 56, 59);
            panel1.Appearance.Options.UseBackColor = true;
            panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panel1.Controls.Add(labelControl2);
            panel1.Controls.Add(_maskOutlineWidth);
            panel1.Controls.Add(_maskColorButton);
            panel1.Controls.Add(_maskOutlineLbl);
            panel1.Location = new Point(0, 40);
            panel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            panel1.LookAndFeel.UseDefaultLookAndFeel = false;
            panel1.Name = "panel1";
            panel1.Size = new Size(276, 80);
            panel1.TabIndex = 7;
            panel1.UseDisabledStatePainter = false;
            // 
            // labelControl2
            // 
            labelControl2.Appearance.BackColor = Color.FromArgb(51, 56, 59);
            labelControl2.Appearance.Font = new Font("Arial", 10f);
            labelControl2.Appearance.ForeColor = Color.LightGray;
            labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelControl2.AppearanceDisabled.BackColor = Color.Transparent;
            labelControl2.AppearanceDisabled.ForeColor = Color.Black;
            labelControl2.Location = new Point(45, 46);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(67, 16);
            labelControl2.TabIndex = 15;
            labelControl2.Text = "Mask Color";
            // 
            // _maskOutlineWidth
            // 
            _maskOutlineWidth.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _maskOutlineWidth.BackColor = Color.FromArgb(51, 56, 59);
            _maskOutlineWidth.Font = new Font("Arial", 9.75f);
            _maskOutlineWidth.ForeColor = Color.LightGray;
            _maskOutlineWidth.LargeChange = 5;
            _maskOutlineWidth.LineColor = Color.DarkGray;
            _maskOutlineWidth.Location = new Point(135, 8);
            _maskOutlineWidth.Margin = new Padding(3, 4, 3, 4);
            _maskOutlineWidth.Name = "_maskOutlineWidth";
            _maskOutlineWidth.ShowValueInline = true;
            _maskOutlineWidth.ShowValueToolTip = true;
            _maskOutlineWidth.Size = new Size(138, 30);
            _maskOutlineWidth.SuperTip = null;
            _maskOutlineWidth.TabIndex = 1;
            _maskOutlineWidth.ThumbColor = Color.WhiteSmoke;
            _maskOutlineWidth.TickFrequency = 1;
            _maskOutlineWidth.TickStyle = TickStyle.None;
            _maskOutlineWidth.ToolTipController = null;
            _maskOutlineWidth.TrackBarMax = 10;
            _maskOutlineWidth.TrackBarMin = 1;
            _maskOutlineWidth.TrackbarThickness = 2;
            _maskOutlineWidth.TrackbarThumbDiameter = 12;
            _maskOutlineWidth.Value = 1;
            // 
            // _maskColorButton
            // 
            _maskColorButton.BackColor = Color.Transparent;
            _maskColorButton.Color = Color.Red;
            _maskColorButton.Location = new Point(140, 44);
            _maskColorButton.Name = "_maskColorButton";
            _maskColorButton.Size = new Size(19, 18);
            _maskColorButton.TabIndex = 7;
            // 
            // _maskOutlineLbl
            // 
            _maskOutlineLbl.Appearance.BackColor = Color.FromArgb(51, 56, 59);
            _maskOutlineLbl.Appearance.Font = new Font("Arial", 10f);
            _maskOutlineLbl.Appearance.ForeColor = Color.LightGray;
            _maskOutlineLbl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            _maskOutlineLbl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            _maskOutlineLbl.AppearanceDisabled.BackColor = Color.Transparent;
            _maskOutlineLbl.AppearanceDisabled.Font = new Font("Arial", 9.75f);
            _maskOutlineLbl.AppearanceDisabled.ForeColor = Color.Black;
            _maskOutlineLbl.Location = new Point(45, 13);
            _maskOutlineLbl.Name = "_maskOutlineLbl";
            _maskOutlineLbl.Size = new Size(79, 16);
            _maskOutlineLbl.TabIndex = 0;
            _maskOutlineLbl.Text = "Outline Width";
            // 
            // _outlinesRootLayoutControlGroup
            // 
            _outlinesRootLayoutControlGroup.AppearanceGroup.BackColor = Color.Transparent;
            _outlinesRootLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
            _outlinesRootLayoutControlGroup.AppearanceTabPage.Header.BackColor = Color.Transparent;
            _outlinesRootLayoutControlGroup.AppearanceTabPage.Header.Options.UseBackColor = true;
            _outlinesRootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            _outlinesRootLayoutControlGroup.GroupBordersVisible = false;
            _outlinesRootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                _maskOutlinesLayoutControlItem,
                _outlineWidthLayoutControlItem});
            _outlinesRootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            _outlinesRootLayoutControlGroup.Location = new Point(0, 0);
            _outlinesRootLayoutControlGroup.Name = "_outlinesRootLayoutControlGroup";
            columnDefinition1.SizeType = SizeType.Percent;
            columnDefinition1.Width = 100d;
            _outlinesRootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
                columnDefinition1});
            rowDefinition1.Height = 33d;
            rowDefinition1.SizeType = SizeType.Percent;
            rowDefinition2.Height = 67d;
            rowDefinition2.SizeType = SizeType.Percent;
            _outlinesRootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
                rowDefinition1,
                rowDefinition2});
            _outlinesRootLayoutControlGroup.Size = new Size(276, 120);
            _outlinesRootLayoutControlGroup.TextVisible = false;
            // 
            // _maskOutlinesLayoutControlItem
            // 
            _maskOutlinesLayoutControlItem.Control = panel2;
            _maskOutlinesLayoutControlItem.Location = new Point(0, 0);
            _maskOutlinesLayoutControlItem.Name = "_maskOutlinesLayoutControlItem";
            _maskOutlinesLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _maskOutlinesLayoutControlItem.Size = new Size(276, 40);
            _maskOutlinesLayoutControlItem.TextSize = new Size(0, 0);
            _maskOutlinesLayoutControlItem.TextVisible = false;
            // 
            // _outlineWidthLayoutControlItem
            // 
            _outlineWidthLayoutControlItem.Control = panel1;
            _outlineWidthLayoutControlItem.Location = new Point(0, 40);
            _outlineWidthLayoutControlItem.Name = "_outlineWidthLayoutControlItem";
            _outlineWidthLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            _outlineWidthLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _outlineWidthLayoutControlItem.Size = new Size(276, 80);
            _outlineWidthLayoutControlItem.TextSize = new Size(0, 0);
            _outlineWidthLayoutControlItem.TextVisible = false;
            // 
            // _colorLbl
            // 
            _colorLbl.Location = new Point(287, 29);
            _colorLbl.Name = "_colorLbl";
            _colorLbl.Size = new Size(29, 13);
            _colorLbl.TabIndex = 5;
            _colorLbl.Text = "Color:";
            _colorLbl.Visible = false;
            // 
            // _mask
            // 
            _mask.BackColor = Color.FromArgb(51, 56, 59);
            _mask.CheckEditFont = new Font("Arial", 12f);
            _mask.CheckEditForeColor = Color.LightGray;
            _mask.CheckEditText = "checkEdit1";
            _mask.Location = new Point(276, 9);
            _mask.Name = "_mask";
            _mask.Padding = new Padding(2);
            _mask.Size = new Size(78, 19);
            _mask.TabIndex = 2;
            _mask.Visible = false;
            _mask.TextChanged += new EventHandler(_mask_TextChanged);
            // 
            // MaskImageChannelImageAdjustmentControl
            // 
            AutoScaleMode = AutoScaleMode.None;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(_controlPanel);
            Controls.Add(_mask);
            Controls.Add(_colorLbl);
            MinimumSize = new Size(276, 120);
            Name = "MaskImageChannelImageAdjustmentControl";
            Size = new Size(276, 120);
            ((ISupportInitialize)_controlPanel).EndInit();
            _controlPanel.ResumeLayout(false);
            ((ISupportInitialize)_outlinesLayoutControl).EndInit();
            _outlinesLayoutControl.ResumeLayout(false);
            ((ISupportInitialize)panel2).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((ISupportInitialize)panel1).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)_outlinesRootLayoutControlGroup).EndInit();
            ((ISupportInitialize)_maskOutlinesLayoutControlItem).EndInit();
            ((ISupportInitialize)_outlineWidthLayoutControlItem).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
