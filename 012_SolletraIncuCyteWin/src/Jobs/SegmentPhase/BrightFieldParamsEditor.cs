/*
 * Edits a bright-field segmentation sensitivity through a 0–10 slider that maps, inverted, to a
 * 0–100 threshold in steps of ten. The caller passes the threshold, a read-only flag and the user
 * to LoadContext. It detaches the change handler, pushes the value into the slider and label, then
 * reattaches the handler, so setting the value there does not raise ProcDefChanged. Each later
 * slider move refreshes the value label, caches the mapped threshold and notifies listeners. The
 * slider tooltip reads the same mapped string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Messaging;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Jobs.SegmentPhase
{
    public class BrightFieldParamsEditor : IcControlBase, IProcDefChanged
    {
        /// <summary>
        /// Threshold on the 0–100 scale, not the raw slider position; it is refreshed on every
        /// handled slider change.
        /// </summary>
        int _threshAboveBkgVal;

        bool _ReadOnly;
        Solletra.IncuCyte.Models.Domain.Users.User _currentUser;

        /// <summary>
        /// Starting with an empty handler lets the event be raised without a null check when nobody
        /// has subscribed.
        /// </summary>
        public event Action ProcDefChanged = () => { return; };
        
        public BrightFieldParamsEditor()
        {
            _threshAboveBkg.ShowValueToolTip = true;
            // The tooltip calls back into ThreshAboveBkgValueString, so it shows the mapped
            // threshold rather than the raw slider position.
            this._threshAboveBkg.ToolTipController = new Solletra.Win.Forms.SnTrackBarToolTipController(this.ThreshAboveBkgValueString);
            // A step of one slider unit moves the mapped threshold by ten.
            this._threshAboveBkg.TrackBar.Properties.LargeChange = 1;
            this._threshAboveBkg.TrackBar.Properties.SmallChange = 1;
        }

        public string SegmetationText
        {
            get
            {
                return _parameters.Text;
            }
            set
            {
                _parameters.Text = value;
            }
        }

        public void LoadContext(int threshAboveBkg, bool readOnly, Solletra.IncuCyte.Models.Domain.Users.User currentUser)
        {
            // Detaching first stops the value set in Init from raising ProcDefChanged. Removing a
            // handler that is not attached does nothing.
            StopObservingEvents();

            this._threshAboveBkgVal = threshAboveBkg;
            _ReadOnly = readOnly;
            _currentUser = currentUser;
            Init();
            StartObservingEvents();
        }

        public void LoadTooltipContext(InfoBubbleExplanation info, Image img = null)
        {
            // The same tip is attached to all three labels.
            label4.SetSuperTip(info.Text, info.Title, ToolTipIconType.WindLogo, img);
            _cellsLbl.SetSuperTip(info.Text, info.Title, ToolTipIconType.WindLogo, img);
            _bckgrndLbl.SetSuperTip(info.Text, info.Title, ToolTipIconType.WindLogo, img);
        }

        private void Init()
        {
            this.ThreshAboveBkg = Convert.ToInt32(this._threshAboveBkgVal);

            _trackBarValueLabel.Text = ThreshAboveBkgValueString();
            // Read-only mode only disables the slider. The labels keep their text and tips.
            this._threshAboveBkg.Enabled = !_ReadOnly;
        }

        public string BackgroundLabelText
        {
            get
            {
                return this._bckgrndLbl.Text;
            }
            set
            {
                this._bckgrndLbl.Text = value;
            }
        }

        public string CellsLabelText
        {
            get
            {
                return this._cellsLbl.Text;
            }
            set
            {
                this._cellsLbl.Text = value;
            }
        }

        private string ThreshAboveBkgValueString()
        {
            return ThreshAboveBkg.ToString();
        }

        public int ThreshAboveBkg
        {
            get
            {
                // The mapping is inverted: slider 10 gives 0, slider 3 gives 70 and slider 0 gives
                // 100.
                return 100 - 10 * _threshAboveBkg.Value;
            }
            set
            {
                // Integer division truncates. Setting 75 gives (100 − 75) / 10 = 2, so the getter
                // then reads 80. Only multiples of ten come back unchanged.
                this._threshAboveBkg.Value = (100 - value) / 10;
            }
        }

        private void StopObservingEvents()
        {
            this._threshAboveBkg.ValueChanged -= this._threshAboveBkg_ValueChanged;
        }

        private void StartObservingEvents()
        {
            this._threshAboveBkg.ValueChanged += _threshAboveBkg_ValueChanged;
        }

        void _threshAboveBkg_ValueChanged(object sender, EventArgs e)
        {
            _trackBarValueLabel.Text = ThreshAboveBkgValueString();
            // The mapped value is read back after the move, so the cache always holds a multiple
            // of ten.
            _threshAboveBkgVal = ThreshAboveBkg;

            ProcDefChanged();
        }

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this._parameters = new DevExpress.XtraEditors.GroupControl();
            this._trackBarValueLabel = new DevExpress.XtraEditors.LabelControl();
            this._threshAboveBkg = new Solletra.Win.Controls.SnSimpleTrackBarControl();
            this._segmentationInfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this._bckgrndLbl = new DevExpress.XtraEditors.LabelControl();
            this._cellsLbl = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this._parameters)).BeginInit();
            this._parameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // _parameters
            // 
            this._parameters.Appearance.BorderColor = Color.Transparent;
            this._parameters.Appearance.Options.UseBorderColor = true;
            this._parameters.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._parameters.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this._parameters.AppearanceCaption.Options.UseFont = true;
            this._parameters.AppearanceCaption.Options.UseForeColor = true;
            this._parameters.AutoSize = true;
            this._parameters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._parameters.Controls.Add(this._trackBarValueLabel);
            this._parameters.Controls.Add(this._threshAboveBkg);
            this._parameters.Controls.Add(this._segmentationInfoBalloon);
            this._parameters.Controls.Add(this._bckgrndLbl);
            this._parameters.Controls.Add(this._cellsLbl);
            this._parameters.Controls.Add(this.label4);
            this._parameters.Location = new System.Drawing.Point(0, 0);
            this._parameters.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._parameters.LookAndFeel.UseDefaultLookAndFeel = false;
            this._parameters.LookAndFeel.UseWindowsXPTheme = true;
            this._parameters.Margin = new System.Windows.Forms.Padding(0);
            this._parameters.Name = "_parameters";
            this._parameters.Padding = new System.Windows.Forms.Padding(2);
            this._parameters.Size = new System.Drawing.Size(314, 111);
            this._parameters.TabIndex = 8;
            this._parameters.Text = "Segmentation";
            this._parameters.UseDisabledStatePainter = false;
            // 
            // _trackBarValueLabel
            // 
            this._trackBarValueLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._trackBarValueLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._trackBarValueLabel.Appearance.Options.UseFont = true;
            this._trackBarValueLabel.Appearance.Options.UseForeColor = true;
            this._trackBarValueLabel.Location = new System.Drawing.Point(107, 31);
            this._trackBarValueLabel.Name = "_trackBarValueLabel";
            this._trackBarValueLabel.Size = new System.Drawing.Size(19, 18);
            this._trackBarValueLabel.TabIndex = 9;
            this._trackBarValueLabel.Text = "val";
            // 
            // _threshAboveBkg
            // 
            this._threshAboveBkg.AllowLabelAutoSize = false;
            this._threshAboveBkg.BackColor = Color.Transparent;
            this._threshAboveBkg.Font = new System.Drawing.Font("Arial", 9.75F);
            this._threshAboveBkg.ForeColor = System.Drawing.Color.LightGray;
            this._threshAboveBkg.InvertLayout = false;
            this._threshAboveBkg.LargeChange = 10;
            this._threshAboveBkg.LineColor = System.Drawing.Color.DarkGray;
            this._threshAboveBkg.Location = new System.Drawing.Point(107, 53);
            this._threshAboveBkg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._threshAboveBkg.Name = "_threshAboveBkg";
            this._threshAboveBkg.ShowValueInline = false;
            this._threshAboveBkg.ShowValueToolTip = true;
            this._threshAboveBkg.Size = new System.Drawing.Size(121, 36);
            toolTipTitleItem1.Text = "Model Adjustment:";
            superToolTip1.Items.Add(toolTipTitleItem1);
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "test";
            superToolTip1.Items.Add(toolTipItem1);
            this._threshAboveBkg.SuperTip = superToolTip1;
            this._threshAboveBkg.TabIndex = 7;
            this._threshAboveBkg.ThumbColor = System.Drawing.Color.WhiteSmoke;
            this._threshAboveBkg.TickFrequency = 10;
            this._threshAboveBkg.TickStyle = System.Windows.Forms.TickStyle.None;
            this._threshAboveBkg.ToolTipController = null;
            this._threshAboveBkg.TrackBarMax = 10;
            this._threshAboveBkg.TrackBarMin = 0;
            this._threshAboveBkg.TrackbarThickness = 2;
            this._threshAboveBkg.TrackbarThumbDiameter = 12;
            this._threshAboveBkg.Value = 10;
            // 
            // _segmentationInfoBalloon
            // 
            this._segmentationInfoBalloon.Appearance.BackColor = Color.FromArgb(104, 104, 104);
            this._segmentationInfoBalloon.Appearance.Options.UseBackColor = true;
            this._segmentationInfoBalloon.BalloonText = "";
            this._segmentationInfoBalloon.BalloonTitle = "";
            this._segmentationInfoBalloon.ContentImage = null;
            this._segmentationInfoBalloon.CustomIcon = null;
            this._segmentationInfoBalloon.Icon = ToolTipIconType.Hand;
            this._segmentationInfoBalloon.IconSize = ToolTipIconSize.Large;
            this._segmentationInfoBalloon.Location = new System.Drawing.Point(245, 29);
            this._segmentationInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._segmentationInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._segmentationInfoBalloon.Name = "_segmentationInfoBalloon";
            this._segmentationInfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._segmentationInfoBalloon.TabIndex = 5;
            this._segmentationInfoBalloon.Visible = false;
            // 
            // _bckgrndLbl
            // 
            this._bckgrndLbl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._bckgrndLbl.Appearance.ForeColor = System.Drawing.Color.White;
            this._bckgrndLbl.Appearance.Options.UseFont = true;
            this._bckgrndLbl.Appearance.Options.UseForeColor = true;
            this._bckgrndLbl.Appearance.Options.UseTextOptions = true;
            this._bckgrndLbl.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this._bckgrndLbl.AutoSizeMode = LabelAutoSizeMode.None;
            this._bckgrndLbl.Location = new System.Drawing.Point(17, 51);
            this._bckgrndLbl.Name = "_bckgrndLbl";
            this._bckgrndLbl.Size = new System.Drawing.Size(89, 40);
            this._bckgrndLbl.TabIndex = 6;
            this._bckgrndLbl.Text = "Background";
            // 
            // _cellsLbl
            // 
            this._cellsLbl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._cellsLbl.Appearance.ForeColor = System.Drawing.Color.White;
            this._cellsLbl.Appearance.Options.UseFont = true;
            this._cellsLbl.Appearance.Options.UseForeColor = true;
            this._cellsLbl.Appearance.Options.UseTextOptions = true;
            this._cellsLbl.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this._cellsLbl.AutoSizeMode = LabelAutoSizeMode.None;
            this._cellsLbl.Location = new System.Drawing.Point(231, 51);
            this._cellsLbl.Name = "_cellsLbl";
            this._cellsLbl.Size = new System.Drawing.Size(74, 40);
            this._cellsLbl.TabIndex = 8;
            this._cellsLbl.Text = "Cells";
            // 
            // label4
            // 
            this.label4.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label4.Appearance.ForeColor = System.Drawing.Color.White;
            this.label4.Appearance.Options.UseFont = true;
            this.label4.Appearance.Options.UseForeColor = true;
            this.label4.Location = new System.Drawing.Point(29, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 18);
            this.label4.TabIndex = 4;
            this.label4.Text = "Sensitivity";
            // 
            // BrightFieldParamsEditor
            // 
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._parameters);
            this.Name = "BrightFieldParamsEditor";
            this.Size = new System.Drawing.Size(282, 89);
            ((System.ComponentModel.ISupportInitialize)(this._parameters)).EndInit();
            this._parameters.ResumeLayout(false);
            this._parameters.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl _parameters;
        private Solletra.Win.Controls.SnSimpleTrackBarControl _threshAboveBkg;
        private Solletra.Win.Controls.InformationBalloon _segmentationInfoBalloon;
        private LabelControl _bckgrndLbl;
        private LabelControl _cellsLbl;
        private LabelControl label4;
        private LabelControl _trackBarValueLabel;
    }
}
