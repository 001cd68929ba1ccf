using DevExpress.XtraEditors;
using Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates;
using Solletra.Win.Controls;
using Solletra.Win.Forms;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Jobs
{
    /// <summary>
    /// This panel serves as a UI for adjusting:
    ///     => Color image min and max
    ///     => Color image weight
    /// </summary>
    public class ColorImageChannelImageAdjustmentControl : AdjustImageChannelImageControlBase
    {
        /// <summary>
        /// Smallest increment CalculateIncrement may return. It is 0.1 in normal mode and 0.01 when
        /// AllowNegatives is set.
        /// </summary>
        private float IncrementLowerBoundClamp;

        /// <summary>
        /// Construct, initialize tooltips
        /// </summary>
        public ColorImageChannelImageAdjustmentControl()
        {
            // Starts in normal mode to match the "G1" masks and zero MinValue set in
            // InitializeComponent. It must agree with the false branch of AllowNegatives.
            IncrementLowerBoundClamp = 0.1f;
            _colorWeight.ToolTipController = new SnTrackBarToolTipController(ColorWeightToolTip);
            _colorAutoScale.UpdatePalette(SnRoundTogglePresetColorPalettes.SnRoundToggleOnOffPalette);
            IncuCyte.Win.Vessels.DeepViews.RecursiveTooltipBinder.Bind("When On, color images at each scan time are autoscaled.", _colorAutoScale);

            _minLabel.SetSuperTip(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ColorMinMax);
            _maxLabel.SetSuperTip(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ColorMinMax);
        }

        /// <summary>
        /// Handles size changes.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Handles enabled state changes.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
        }

        //_________________________________________________________________________________________ IMAGE CHANNEL ADJUSTMENT
        /// <summary>
        /// Pass-through autoscale checked property.
        /// </summary>
        public bool AutoScaleChecked
        {
            get
            {
                return _colorAutoScale.Checked;
            }
            set
            {
                _colorAutoScale.Checked = value;
            }
        }

        /// <summary>
        /// Pass through the flr trackbar for the Deep view blender to use.
        /// </summary>
        public Solletra.IncuCyte.Win.Controls.SnTrackBar FlrWeight
        {
            get
            {
                return _colorWeight;
            }
        }

        /// <summary>
        /// Pass through the color auto scale checkbox for the DeepView blender to use.
        /// </summary>
        public SnRoundToggleSwitchControl AutoScaleCheckBox
        {
            get
            {
                return _colorAutoScale;
            }
        }

        /// <summary>
        /// Pass through the flr min spin edit for the DeepView blender to use.
        /// </summary>
        public SpinEdit FlrMin
        {
            get
            {
                return _colorMin;
            }
        }

        /// <summary>
        /// Pass through the flr max spin edit for the DeepView blender to use.
        /// </summary>
        public SpinEdit FlrMax
        {
            get
            {
                return _colorMax;
            }
        }

        /// <summary>
        /// Color weight tool tip is just the controls value.
        /// </summary>
        /// <returns>The value</returns>
        private string ColorWeightToolTip()
        {
            // The trackbar holds the weight times ten, so the tooltip divides by ten. A value of 5
            // shows "0.5".
            return (FlrWeight.Value / 10.0f).ToString();
        }

        /// <summary>
        /// Calculate an increment for a value.
        /// </summary>
        /// <param name="currentVal">Value to calculate against.</param>
        /// <returns>Intended increment to support the value.</returns>
        private float CalculateIncrement(float currentVal)
        {
            //We want to scale the increment used on the DevEx controls to be in proportion to the
            //value that they are currently capable of containing.
            double computedInc = 0.12f + ((currentVal - 750f) * (0.12f - 0.07f) / 740f);

            //Only allow +- 1 decimal resolution
            if (computedInc < 0.07f)
            {
                computedInc = 0.07f;
            }
            else if (computedInc > 0.12f)
            {
                computedInc = 0.12f;
            }

            // The ratio runs from 0.07 at a value of 10 to 0.12 at 750 and is clamped outside that
            // range. At 100 the ratio is 0.12 - 650*0.05/740, about 0.0761, giving 7.608 before
            // rounding.
            double res = computedInc * currentVal;
            // Rounds to one decimal, half up for positive values. 7.608 becomes 7.6, and a value
            // of 1 gives 0.07 which becomes 0.1. The cast truncates toward zero, so negative
            // values never round below zero the same way.
            res = (Int32)((10 * res) + 0.5) / 10.0f;

            //Imperical testing has revealed that the increment should be clamped to a lower bound in 
            //situations where small color min/maxes occur.
            if (res < IncrementLowerBoundClamp)
            {
                res = IncrementLowerBoundClamp;
            }

            return (float)res;
        }

        /// <summary>
        /// Spin edit value changed event segment
        /// </summary>
        /// <param name="sender">The control raising the event</param>
        /// <param name="e">Event arguments</param>
        private void _colorMax_ValueChanged(object sender, EventArgs e)
        {
            HandleValueChanged(_colorMax);
        }

        /// <summary>
        /// SpinEdit Increment value changer
        /// </summary>
        /// <param name="nud">The spin edit to change</param>
        private void HandleValueChanged(SpinEdit nud)
        {
            // Recomputed on every value change, so an increment set by AllowNegatives only lasts
            // until the next change.
            float newIncrement = CalculateIncrement((float)nud.Value);

            //For some stupid reason DevEx wont let us hit them with control.Invoke
            //They also dont return the correct mouse button event from the spin edit, so we cant
            //effectively update the increments only on mouse up.
            //I added a tiny thread sleep to space out the requests a bit, this tiny amount of time is 
            //probably the best implementation i can think of.  It definitely reduces the amount
            //of increment update calls that the spin edit had to accept.
            Thread.Sleep(300);
            // Set only after the pause, on the same thread that raised ValueChanged.
            nud.Properties.Increment = (decimal)newIncrement;
        }

        /// <summary>
        /// Spin edit value changed event segment
        /// </summary>
        /// <param name="sender">The control raising the event</param>
        /// <param name="e">Event arguments</param>
        private void _colorMin_ValueChanged(object sender, EventArgs e)
        {
            HandleValueChanged(_colorMin);
        }

        /// <summary>
        /// Changes the upper and lower limits for the color based on supporting negative color as well
        /// </summary>
        public bool AllowNegatives
        {
            set
            {
                // Only a setter exists. The mode is not readable back from this control.
                if (value)
                {
                    //FLR control itself supports much finer resolution both above and below.
                    IncrementLowerBoundClamp = 0.01f;

                    // Only MinValue changes. MaxValue stays at 10000 from InitializeComponent in
                    // both modes.
                    _colorMin.Properties.MinValue = -10;
                    _colorMax.Properties.MinValue = -10;

                    _colorMin.Properties.Increment = 0.01m;
                    _colorMax.Properties.Increment = 0.01m;

                    // "G2" lets the edits show the 0.01 steps. "G1" would hide them.
                    _colorMin.Properties.Mask.EditMask = "G2";
                    _colorMax.Properties.Mask.EditMask = "G2";
                }
                else
                {
                    //We need to trim the control down to a smaller resolution for normal color controls
                    //so that we dont overwhelm the controls with too much resolution.
                    IncrementLowerBoundClamp = 0.1f;

                    // Values already below zero are not changed here. Only the lower limit of each
                    // edit moves.
                    _colorMin.Properties.MinValue = 0;
                    _colorMax.Properties.MinValue = 0;

                    _colorMin.Properties.Mask.EditMask = "G1";
                    _colorMax.Properties.Mask.EditMask = "G1";
                }
            }
        }

        /// <summary>
        /// Pass through call to refresh internal controls to match the supplied state.
        /// </summary>
        public void RefreshControl(ColorBlendChannelState aState)
        {
            // Each assignment can raise ValueChanged, which recomputes that edit's increment and
            // pauses in HandleValueChanged.
            FlrMax.Value = Convert.ToDecimal(aState.ColorBlendChannelMaxIntensity);
            FlrMin.Value = Convert.ToDecimal(aState.ColorBlendChannelMinIntensity);

            // Stored as weight times ten and truncated, so 0.57 becomes 5. ColorWeightToolTip
            // reverses the scale.
            FlrWeight.Value = (Int32)(aState.BlendChannelWeight * 10);
            AutoScaleCheckBox.Checked = aState.ColorBlendChannelIntensityAutoScale;
        }

        /// <summary>
        /// Clean up resources.
        /// </summary>
        /// <param name="disposing">True if should disopse resources, else false.</param>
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
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            this._controlPanel = new DevExpress.XtraEditors.PanelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this._maxLabel = new DevExpress.XtraEditors.LabelControl();
            this._minLabel = new DevExpress.XtraEditors.LabelControl();
            this._colorAutoScale = new Solletra.Win.Controls.SnRoundToggleSwitchControl();
            this._colorMin = new DevExpress.XtraEditors.SpinEdit();
            this._colorMax = new DevExpress.XtraEditors.SpinEdit();
            this._colorWeight = new Solletra.IncuCyte.Win.Controls.SnTrackBar();
            ((System.ComponentModel.ISupportInitialize)(this._controlPanel)).BeginInit();
            this._controlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._colorMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._colorMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._colorWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._colorWeight.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _controlPanel
            // 
            this._controlPanel.Appearance.BackColor = Color.FromArgb(51, 56, 59);
            this._controlPanel.Appearance.Options.UseBackColor = true;
            this._controlPanel.Appearance.Options.UseFont = true;
            this._controlPanel.Appearance.Options.UseForeColor = true;
            this._controlPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._controlPanel.Controls.Add(this.label1);
            this._controlPanel.Controls.Add(this._maxLabel);
            this._controlPanel.Controls.Add(this._minLabel);
            this._controlPanel.Controls.Add(this._colorAutoScale);
            this._controlPanel.Controls.Add(this._colorMin);
            this._controlPanel.Controls.Add(this._colorMax);
            this._controlPanel.Controls.Add(this._colorWeight);
            this._controlPanel.Dock = DockStyle.Fill;
            this._controlPanel.Location = new Point(0, 0);
            this._controlPanel.Name = "_controlPanel";
            this._controlPanel.Size = new Size(213, 75);
            this._controlPanel.TabIndex = 3;
            this._controlPanel.UseDisabledStatePainter = false;
            // 
            // label1
            // 
            this.label1.Appearance.Font = new Font("Arial", 10F);
            this.label1.Appearance.ForeColor = Color.LightGray;
            this.label1.Location = new Point(2, 11);
            this.label1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.label1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.label1.Name = "label1";
            this.label1.Size = new Size(58, 16);
            this.label1.TabIndex = 84;
            this.label1.Text = "Autoscale";
            // 
            // _maxLabel
            // 
            this._maxLabel.Anchor = AnchorStyles.Left;
            this._maxLabel.Appearance.BackColor = Color.FromArgb(51, 56, 59);
            this._maxLabel.Appearance.Font = new Font("Arial", 10F);
            this._maxLabel.Appearance.ForeColor = Color.LightGray;
            this._maxLabel.Location = new Point(103, 47);
            this._maxLabel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._maxLabel.LookAndFeel.UseDefaultLookAndFeel = false;
            this._maxLabel.Name = "_maxLabel";
            this._maxLabel.Size = new Size(25, 16);
            this._maxLabel.TabIndex = 83;
            this._maxLabel.Text = "Max";
            // 
            // _minLabel
            // 
            this._minLabel.Anchor = AnchorStyles.Left;
            this._minLabel.Appearance.BackColor = Color.FromArgb(51, 56, 59);
            this._minLabel.Appearance.Font = new Font("Arial", 10F);
            this._minLabel.Appearance.ForeColor = Color.LightGray;
            this._minLabel.Location = new Point(2, 47);
            this._minLabel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._minLabel.LookAndFeel.UseDefaultLookAndFeel = false;
            this._minLabel.Name = "_minLabel";
            this._minLabel.Size = new Size(21, 16);
            this._minLabel.TabIndex = 82;
            this._minLabel.Text = "Min";
            // 
            // _colorAutoScale
            // 
            this._colorAutoScale.BackColor = Color.FromArgb(51, 56, 59);
            this._colorAutoScale.Checked = false;
            this._colorAutoScale.CheckedColor = Color.FromArgb(50, 156, 233);
            this._colorAutoScale.CheckedText = "ON";
            this._colorAutoScale.Font = new Font("Arial", 10F);
            this._colorAutoScale.ForeColor = Color.LightGray;
            this._colorAutoScale.ToggleColor = Color.Silver;
            this._colorAutoScale.UncheckedColor = Color.Black;
            this._colorAutoScale.UncheckedText = "OFF";
            this._colorAutoScale.Location = new Point(81, 3);
            this._colorAutoScale.Margin = new Padding(3, 4, 3, 4);
            this._colorAutoScale.Name = "_colorAutoScale";
            this._colorAutoScale.Size = new Size(91, 36);
            this._colorAutoScale.TabIndex = 7;
            // 
            // _colorMin
            // 
            this._colorMin.Anchor = AnchorStyles.Left;
            this._colorMin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._colorMin.Location = new Point(31, 44);
            this._colorMin.Name = "_colorMin";
            this._colorMin.Properties.Appearance.BackColor = Color.DimGray;
            this._colorMin.Properties.Appearance.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._colorMin.Properties.Appearance.ForeColor = Color.LightGray;
            this._colorMin.Properties.Appearance.Options.UseBackColor = true;
            this._colorMin.Properties.Appearance.Options.UseFont = true;
            this._colorMin.Properties.Appearance.Options.UseForeColor = true;
            this._colorMin.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._colorMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._colorMin.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this._colorMin.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._colorMin.Properties.Mask.EditMask = "G1";
            this._colorMin.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._colorMin.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this._colorMin.Size = new Size(66, 24);
            this._colorMin.TabIndex = 4;
            this._colorMin.ValueChanged += new EventHandler(this._colorMin_ValueChanged);
            // 
            // _colorMax
            // 
            this._colorMax.Anchor = AnchorStyles.Left;
            this._colorMax.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._colorMax.Location = new Point(138, 44);
            this._colorMax.Name = "_colorMax";
            this._colorMax.Properties.Appearance.BackColor = Color.DimGray;
            this._colorMax.Properties.Appearance.Font = new Font("Arial", 12F);
            this._colorMax.Properties.Appearance.ForeColor = Color.LightGray;
            this._colorMax.Properties.Appearance.Options.UseBackColor = true;
            this._colorMax.Properties.Appearance.Options.UseFont = true;
            this._colorMax.Properties.Appearance.Options.UseForeColor = true;
            this._colorMax.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._colorMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._colorMax.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this._colorMax.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._colorMax.Properties.Mask.EditMask = "G1";
            this._colorMax.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._colorMax.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this._colorMax.Size = new Size(66, 24);
            this._colorMax.TabIndex = 6;
            this._colorMax.ValueChanged += new EventHandler(this._colorMax_ValueChanged);
            // 
            // _colorWeight
            // 
            this._colorWeight.EditValue = null;
            this._colorWeight.Location = new Point(6, 11);
            this._colorWeight.Name = "_colorWeight";
            this._colorWeight.Properties.AutoSize = false;
            this._colorWeight.Properties.LargeChange = 1;
            this._colorWeight.Properties.LookAndFeel.SkinName = "CustomSkin_Lilian";
            this._colorWeight.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._colorWeight.Properties.ShowValueToolTip = true;
            this._colorWeight.Properties.TickStyle = TickStyle.None;
            this._colorWeight.Size = new Size(144, 30);
            toolTipTitleItem2.Text = "Color Weight:";
            superToolTip2.Items.Add(toolTipTitleItem2);
            this._colorWeight.SuperTip = superToolTip2;
            this._colorWeight.TabIndex = 81;
            this._colorWeight.Visible = false;
            // 
            // ColorImageChannelImageAdjustmentControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._controlPanel);
            this.Margin = new Padding(0, 3, 0, 3);
            this.MinimumSize = new Size(213, 75);
            this.Name = "ColorImageChannelImageAdjustmentControl";
            this.Size = new Size(213, 75);
            ((System.ComponentModel.ISupportInitialize)(this._controlPanel)).EndInit();
            this._controlPanel.ResumeLayout(false);
            this._controlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._colorMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._colorMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._colorWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._colorWeight)).EndInit();
            this.ResumeLayout(false);
        }



        //_________________________________________________________________________________________ CONTROLS

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl _controlPanel;
        private Solletra.Win.Controls.SnRoundToggleSwitchControl _colorAutoScale;
        private DevExpress.XtraEditors.SpinEdit _colorMin;
        private DevExpress.XtraEditors.SpinEdit _colorMax;
        protected Solletra.IncuCyte.Win.Controls.SnTrackBar _colorWeight;
        private DevExpress.XtraEditors.LabelControl _maxLabel;
        private DevExpress.XtraEditors.LabelControl _minLabel;
        private DevExpress.XtraEditors.LabelControl label1;
    }
}
