/*
 * Maps a real-valued setting onto an integer track bar whose steps are IncrementValue units apart;
 * the caller's value times MultiplyDisplayValueBy / IncrementValue gives the position. LoadContext
 * turns the seed into a position with the ValueChanged handler detached, stores the callback and
 * then attaches the handler. Each user change converts the position back, calls the callback,
 * refreshes the title and raises ProcDefChanged. With ReverseValueSentToEngDef the mapping is
 * mirrored against MaxValue, so higher positions send smaller values. The inline text, the tooltip
 * and the title each format the position in their own way.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Solletra.Messaging;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win.Analysis.SubPopulation
{
    public class SubPopSliderControl : IcControlBase, IProcDefChanged
    {
        #region Fields
        private string _textRightOfSlider = "";
        /// <summary>
        /// Holds the bare title; UpdateTitleText may append the value to the label, so the label
        /// can't be read back.
        /// </summary>
        private string _title = "";
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value> The title. </value>
        public string Title
        {
            get { return _title; }
            set
            {
                _titleLabel.Text = value;
                _title = value;
            }
        }

        /// <summary>
        /// Gets or sets the text left of slider.
        /// </summary>
        /// <value> The text left of slider. </value>
        public string TextLeftOfSlider
        {
            get { return _textLeftOfSliderLabel.Text; }
            set { _textLeftOfSliderLabel.Text = value; }
        }

        /// <summary>
        /// Gets or sets the text right of slider if not value.
        /// </summary>
        /// <value> The text right of slider if not value. </value>
        public string TextRightOfSliderIfNotValue
        {
            get { return _textRightOfSlider; }
            set
            {
                _textRightOfSlider = value;
                // Empty text makes the inline label show the raw step position instead of the
                // scaled value the constructor's delegate shows. Any other text is shown at every
                // position.
                if (value == "")
                {
                    _trackBar.SetDisplayTextDelegate(val => val.ToString());
                }
                else
                {
                    _trackBar.SetDisplayTextDelegate(val => _textRightOfSlider);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the show value after title.
        /// </summary>
        /// <value> true if show value after title, false if not. </value>
        public bool ShowValueAfterTitle { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the reverse value sent to eng definition.
        /// </summary>
        /// <value>
        /// true if reverse value sent to eng definition, false if not.
        /// </value>
        public bool ReverseValueSentToEngDef { get; set; }

        public int MinValue
        {
            // Converts steps back to units and truncates, so 100 steps at an increment of 0.1 read
            // as 10.
            get { return (int)(_trackBar.TrackBarMin * IncrementValue); }
            // Converts units to steps. The 0.01 nudge stops float error from truncating one step
            // short: MaxValue 10 with IncrementValue 0.1 becomes 100 steps even if 10 / 0.1f comes
            // out a hair under 100.
            set { _trackBar.TrackBarMin = (int)((value / IncrementValue) + 0.01); }
        }

        public int MaxValue
        {
            get { return (int)(_trackBar.TrackBarMax * IncrementValue); }
            set { _trackBar.TrackBarMax = (int)((value / IncrementValue) + 0.01); }
        }

        /// <summary>
        /// Units per slider step. MinValue and MaxValue convert using the current increment, so set
        /// it before them.
        /// </summary>
        public float IncrementValue { get; set; } = 1.0f;

        public float MultiplyDisplayValueBy { get; set; } = 1.0f;
        
        /// <summary>
        /// Positions per caller unit: position = value × this factor, and value = position ÷ this
        /// factor. For example, MultiplyDisplayValueBy 100 and IncrementValue 5 give 20, so 0.25
        /// maps to position 5.
        /// </summary>
        private float MultiplyDisplayValueByAndIncrementValue
        {
            get { return MultiplyDisplayValueBy / IncrementValue; }
        }
        #endregion

        #region Events
        public event Action ProcDefChanged = (() => { });
        #endregion

        #region Constructors
        public SubPopSliderControl()
        {
            _trackBar.ToolTipController = new SnTrackBarToolTipController(GetTrackBarToolTip);
            // The lambda reads the factor on each call, so later changes to either property take
            // effect. It shows position ÷ factor in the caller's unit, for example 0.25 at
            // position 5 with a factor of 20.
            _trackBar.SetDisplayTextDelegate(val => GetValue(val, MultiplyDisplayValueByAndIncrementValue));
        }
        #endregion

        #region _StartObservingEvents
        private void StartObservingEvents()
        {
            _trackBar.ValueChanged += _trackBar_ValueChanged;
        }

        private void StopObservingEvents()
        {
            _trackBar.ValueChanged -= _trackBar_ValueChanged;
        }
        #endregion

        #region Methods
        private Action<float> _setEngDefValueAction;
        public void LoadContext(float defaultValue, Action<float> setEngDefValueAction)
        {
            // Detached so that seeding fires no callback or ProcDefChanged, and so that reloading
            // cannot subscribe twice.
            StopObservingEvents();
            if (ReverseValueSentToEngDef)
            {
                // Mirrors the seed so that the next line yields position = MaxValue − seed ×
                // factor. For example, MaxValue 10, factor 1 and seed 3 put the thumb at 7.
                defaultValue = (MaxValue / MultiplyDisplayValueByAndIncrementValue) - defaultValue;
            }

            // The cast truncates toward zero rather than rounding, so a product just under a whole
            // number lands one step lower.
            _trackBar.Value = (int)(defaultValue * MultiplyDisplayValueByAndIncrementValue);
            UpdateTitleText();
            _setEngDefValueAction = setEngDefValueAction;
            StartObservingEvents();
        }

        private void _trackBar_ValueChanged(object sender, EventArgs e)
        {
            float val = -1f;
            if (ReverseValueSentToEngDef)
            {
                // Inverts the mirrored seeding: with MaxValue 10 and factor 1, position 7 sends 3
                // and position 8 sends 2.
                val = (MaxValue - _trackBar.Value) / MultiplyDisplayValueByAndIncrementValue;
            }
            else
            {
                // For example, factor 20 and position 5 send 0.25.
                val = _trackBar.Value / MultiplyDisplayValueByAndIncrementValue;
            }
            // The callback runs first, so ProcDefChanged subscribers see the updated definition.
            _setEngDefValueAction.Invoke(val);
            UpdateTitleText();
            ProcDefChanged();
        }

        private void UpdateTitleText()
        {
            // Appends the value only when ShowValueAfterTitle is set, separated by a space, as in
            // "Size 25".
            _titleLabel.Text = _title + (ShowValueAfterTitle ? (" " + GetDisplayValue()) : "");
        }

        private string GetTrackBarToolTip()
        {
            return GetDisplayValue();
        }

        private static string GetValue(int value, float multiplyDisplayValueBy)
        {
            // The float divisor makes this a float division, so position 5 with factor 20 gives
            // "0.25" instead of the 0 that integer division would give.
            return (value / multiplyDisplayValueBy).ToString();
        }

        private string GetDisplayValue()
        {
            // The title and tooltip show position × IncrementValue and leave out
            // MultiplyDisplayValueBy. With IncrementValue 5 at position 5 this shows 25, while the
            // inline text shows 0.25.
            return (_trackBar.Value * IncrementValue).ToString();
        }

        /// <summary>
        /// Attaches the same information tooltip to the caption, the inline value label and the
        /// title.
        /// </summary>
        public void SetSuperTip(string text, string title)
        {
            _textLeftOfSliderLabel.SetSuperTip(text, title, ToolTipIconType.Information, null);
            _trackBar.ValueLabelControl.SetSuperTip(text, title, ToolTipIconType.Information, null);
            _titleLabel.SetSuperTip(text, title, ToolTipIconType.Information, null);
        }

        public void SetSuperTip(InfoBubbleExplanation ibe)
        {
            SetSuperTip(ibe.Text, ibe.Title);
        }
        #endregion

        #region InitializeComponents
        /// <summary>
        /// Releases the unmanaged resources used by the Control and optionally releases the
        /// managed resources.
        /// </summary>
        /// <param name="disposing"> true to release both managed and unmanaged resources; false
        /// to release only unmanaged resources. </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private LabelControl _titleLabel;
        /// <summary>
        /// Protected so that derived controls can reach the slider directly.
        /// </summary>
        protected SnSimpleTrackBarControl _trackBar;
        private LabelControl _textLeftOfSliderLabel;

        /// <summary> Required method for Designer support - do not modify the contents of this
        /// method with the code editor. </summary>
        protected override void InitializeComponent()
        {
            this._titleLabel = new DevExpress.XtraEditors.LabelControl();
            this._trackBar = new Solletra.Win.Controls.SnSimpleTrackBarControl();
            this._textLeftOfSliderLabel = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // _titleLabel
            // 
            this._titleLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._titleLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._titleLabel.Appearance.Options.UseFont = true;
            this._titleLabel.Appearance.Options.UseForeColor = true;
            this._titleLabel.Location = new System.Drawing.Point(28, 4);
            this._titleLabel.Name = "_titleLabel";
            this._titleLabel.Size = new System.Drawing.Size(32, 16);
            this._titleLabel.TabIndex = 0;
            this._titleLabel.Text = "{Title}";
            // 
            // _trackBar
            // 
            this._trackBar.BackColor = System.Drawing.Color.Transparent;
            this._trackBar.Font = new System.Drawing.Font("Arial", 9.75F);
            this._trackBar.ForeColor = System.Drawing.Color.White;
            this._trackBar.InvertLayout = false;
            this._trackBar.LargeChange = 5;
            this._trackBar.LineColor = System.Drawing.Color.DarkGray;
            this._trackBar.Location = new System.Drawing.Point(85, 22);
            this._trackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._trackBar.Name = "_trackBar";
            this._trackBar.ShowValueInline = true;
            this._trackBar.ShowValueToolTip = true;
            this._trackBar.Size = new System.Drawing.Size(185, 27);
            this._trackBar.SuperTip = new DevExpress.Utils.SuperToolTip();
            this._trackBar.SuperTip.Items.Add(new DevExpress.Utils.ToolTipTitleItem() { Text = "Edge Sensitivity" });
            this._trackBar.TabIndex = 1;
            this._trackBar.ThumbColor = System.Drawing.Color.WhiteSmoke;
            this._trackBar.TickFrequency = 1;
            this._trackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this._trackBar.ToolTipController = null;
            this._trackBar.TrackBarMax = 10;
            this._trackBar.TrackBarMin = 0;
            this._trackBar.TrackbarThickness = 2;
            this._trackBar.TrackbarThumbDiameter = 12;
            this._trackBar.Value = 5;
            // 
            // _textLeftOfSliderLabel
            // 
            this._textLeftOfSliderLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._textLeftOfSliderLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._textLeftOfSliderLabel.Appearance.Options.UseFont = true;
            this._textLeftOfSliderLabel.Appearance.Options.UseForeColor = true;
            this._textLeftOfSliderLabel.Appearance.Options.UseTextOptions = true;
            this._textLeftOfSliderLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this._textLeftOfSliderLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this._textLeftOfSliderLabel.Location = new System.Drawing.Point(-17, 24);
            this._textLeftOfSliderLabel.Name = "_textLeftOfSliderLabel";
            this._textLeftOfSliderLabel.Size = new System.Drawing.Size(100, 21);
            this._textLeftOfSliderLabel.TabIndex = 2;
            // 
            // Appearance
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._textLeftOfSliderLabel);
            this.Controls.Add(this._trackBar);
            this.Controls.Add(this._titleLabel);
            this.MinimumSize = new System.Drawing.Size(276, 50);
            this.Name = "SubPopSliderControl";
            this.Size = new System.Drawing.Size(332, 50);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }


    #endregion
        #endregion
}
