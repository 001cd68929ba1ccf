/*
 * Wraps an integer track bar with a title label and a caption on its left, and passes each value
 * the user picks to a callback supplied by the caller. LoadContext seeds the slider with the
 * ValueChanged handler detached and stores the callback, then attaches the handler, so seeding
 * does not echo back to the caller. Each later change runs three steps in order: it pushes the
 * integer to the callback, rewrites the title as "Title: value" and raises ProcDefChanged. The
 * tooltip always reports the current number. The inline text shows either the number or a fixed
 * caption, depending on TextRightOfSliderIfNotValue.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Solletra.Messaging;
using Solletra.Win.Controls;
using Solletra.Win.Forms;
using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win.Analysis.SubPopulation
{
    public class AdherentSliderControl : IcControlBase, IProcDefChanged
    {
        #region Fields
        /// <summary>
        /// Holds the bare title without the value suffix, because UpdateTitleText overwrites the
        /// label text with "title: value" and so the label can't be read back.
        /// </summary>
        private string _title = "";
        private string _textRightOfSlider = "";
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
                // Shows the bare title only; the ": value" suffix appears once LoadContext or a
                // value change calls UpdateTitleText.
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
                // An empty string makes the inline label show the numeric position. Any other text
                // is shown whatever the position, so a caption of "High" reads the same at 0 and
                // at 10.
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

        public bool AllowSliderTextAutoSize
        {
            get { return _trackBar.AllowLabelAutoSize; }
            set { _trackBar.AllowLabelAutoSize = value; }
        }

        private int SelectedValue
        {
            get { return _trackBar.Value; }
            set { _trackBar.Value = value; }
        }

        public int MinValue
        {
            get { return _trackBar.TrackBarMin; }
            set { _trackBar.TrackBarMin = value; }
        }

        public int MaxValue
        {
            get { return _trackBar.TrackBarMax; }
            set { _trackBar.TrackBarMax = value; }
        }

        private string DisplayValue
        {
            get { return SelectedValue.ToString(); }
        }
        #endregion

        #region Events
        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check.
        /// </summary>
        public event Action ProcDefChanged = (() => { });
        #endregion

        #region Constructors
        public AdherentSliderControl()
        {
            // The designer code leaves ToolTipController null; this installs one whose text comes
            // from GetTrackBarToolTip, which is the current integer.
            _trackBar.ToolTipController = new SnTrackBarToolTipController(GetTrackBarToolTip);
            // Until TextRightOfSliderIfNotValue is set, the inline text is a fixed "High",
            // opposite the designer's "Low" caption.
            _trackBar.SetDisplayTextDelegate(val => "High");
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
        /// <summary>
        /// Set by LoadContext and read only by the ValueChanged handler, which LoadContext is the
        /// only caller to attach.
        /// </summary>
        private Action<int> _setEngDefValueAction;
        public void LoadContext(int defaultValue, Action<int> setEngDefValueAction)
        {
            // Detaching first means the seed assignment below fires no callback and no
            // ProcDefChanged. It also means calling LoadContext again leaves exactly one
            // subscription.
            StopObservingEvents();
            SelectedValue = defaultValue;
            UpdateTitleText();
            _setEngDefValueAction = setEngDefValueAction;
            StartObservingEvents();
        }

        private void _trackBar_ValueChanged(object sender, EventArgs e)
        {
            // The callback runs before the title refresh and the event, so ProcDefChanged
            // subscribers see the definition already updated.
            _setEngDefValueAction.Invoke(SelectedValue);
            UpdateTitleText();
            ProcDefChanged();
        }

        private void UpdateTitleText()
        {
            // For example, a title of "Level" at position 7 gives "Level: 7".
            _titleLabel.Text = _title + ": " + DisplayValue;
        }

        private string GetTrackBarToolTip()
        {
            return DisplayValue;
        }

        private static string GetValue(int value)
        {
            return value.ToString();
        }

        /// <summary>
        /// Attaches the same information tooltip to the caption, the inline value label and the
        /// title, so hovering over any of them shows it.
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
            this._textLeftOfSliderLabel.Text = "Low";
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
            this.Name = "AdherentSliderControl";
            this.Size = new System.Drawing.Size(332, 50);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }


    #endregion
        #endregion
}
