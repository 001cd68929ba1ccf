/*
 * Edits one set of FlrParameters through a private working copy: InitializeFromParameters pushes a
 * given set into the editors, and GetParameters hands back a new instance built from that copy.
 * Each setting has a Set method that writes the working copy and, when updateSelector is true,
 * also writes the matching editor. Event handlers pass false because their editor already shows
 * the value. Text fields are applied when focus leaves them, while the track bar, check boxes and
 * radio buttons apply on change. Choosing background subtraction or the original image overwrites
 * both auto scale thresholds with constants, so the order of calls in InitializeFromParameters
 * decides which threshold values remain.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Client.DeepView.BlendedImages;
using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win.Archives.NoDbViewing
{
    public partial class FlrConfigurator : IcControlBase
    {
        /// <summary>
        /// Backs SupportsBackgroundSubtraction; when false, the panel with the two radio buttons is
        /// hidden.
        /// </summary>
        private bool _supportsBackgroundSubtraction;

        /// <summary>
        /// Working copy that every Set method writes to; replaced wholesale by
        /// InitializeFromParameters.
        /// </summary>
        private FlrParameters _parameters = new FlrParameters();

        #region Constructors and Destructors

        public FlrConfigurator()
        {
            // Fills every editor from a default FlrParameters so the controls and the working copy
            // agree from the start.
            ResetControl();
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Raised from the check box handler, so it can fire during InitializeFromParameters when
        /// setting the check box changes its state.
        /// </summary>
        public event EventHandler IsEnabledChanged;

        #endregion

        #region Public Properties

        public bool IsEnabled => _checkBoxEnabled.Checked;

        /// <summary>
        /// Stored only in the working copy; no editor shows or edits it.
        /// </summary>
        public string Key
        {
            get { return _parameters.Key; }

            set { _parameters.Key = value; }
        }

        public bool SupportsBackgroundSubtraction
        {
            get { return _supportsBackgroundSubtraction; }

            set
            {
                _supportsBackgroundSubtraction = value;
                // Turning support off also forces the original-image mode, which resets both auto
                // scale thresholds to the non-subtraction constants.
                if (!value)
                {
                    this.SetPerformBackgroundSubtraction(false, true);
                }

                _panelBackgroundSubstraction.Visible = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a new instance built from the working copy rather than the working copy itself.
        /// </summary>
        public FlrParameters GetParameters()
        {
            return new FlrParameters(_parameters);
        }

        public void InitializeFromParameters(FlrParameters flrParameters)
        {
            if (flrParameters == null)
            {
                throw new ArgumentNullException(nameof(flrParameters));
            }

            // A fresh copy keeps values from the previously shown set from carrying over; anything
            // not set below keeps FlrParameters defaults.
            _parameters = new FlrParameters();

            this.Key = flrParameters.Key;

            this.SetWeight(flrParameters.Weight, true);
            this.Enable(flrParameters.IsEnabled, true);

            this.AutoScale(flrParameters.AutoScaleIntensity, true);
            this.SetLowDisplayCalibrationRange(
                flrParameters.LowDisplayCalibrationRange,
                true);
            this.SetHighDisplayCalibrationRange(
                flrParameters.HighDisplayCalibrationRange,
                true);
            this.SetLowAutoScaleThreshold(flrParameters.LowAutoScaleThreshold, true);
            this.SetHighAutoScaleThreshold(flrParameters.HighAutoScaleThreshold, true);

            // When no color is given, the fresh working copy keeps its own default and the color
            // label keeps its previous background.
            if (flrParameters.Color.HasValue)
            {
                this.SetColor(
                    flrParameters.Color.Value);
            }

            this.SetConversionBias(
                flrParameters.ConversionBias,
                true);

            this.SetConversionScale(
                flrParameters.ConversionScale,
                true);

            this.SetMinimumAutoScaleIntensity(
                flrParameters.MinimumIntensity,
                true);

            this.SetMaximumAutoScaleIntensity(
                flrParameters.MaximumIntensity,
                true);

            // Runs last, so the auto scale thresholds end up as the constants picked by the
            // subtraction flag, replacing the threshold values set a few lines above.
            this.SetPerformBackgroundSubtraction(flrParameters.PerformBackgroundSubtraction, true);
        }

        public void ResetControl()
        {
            this.InitializeFromParameters(new FlrParameters());
        }

        #endregion

        #region Methods

        protected virtual void RaiseIsEnabledChanged()
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null invoke.
            EventHandler changed = this.IsEnabledChanged;
            changed?.Invoke(this, EventArgs.Empty);
        }

        private void AutoScale(bool autoScale, bool updateSelector = false)
        {
            _parameters.AutoScaleIntensity = autoScale;
            // Min/max intensity editors are usable only when auto scale is off, because auto
            // scaling picks the range itself.
            _panelAutoScale.Enabled = !autoScale;

            if (updateSelector)
            {
                _checkBoxAutoScale.Checked = _parameters.AutoScaleIntensity;
            }
        }

        private void Enable(bool enabled, bool updateSelector = false)
        {
            // Disables every option editor; the Enabled check box sits outside this panel, so it
            // stays usable to turn the options back on.
            _panelOptions.Enabled = enabled;
            _parameters.IsEnabled = enabled;

            if (updateSelector)
            {
                _checkBoxEnabled.Checked = enabled;
            }
        }

        private void OnAutoScaleCheckedChanged(object sender, EventArgs e)
        {
            this.AutoScale(_checkBoxAutoScale.Checked, false);
        }

        private void OnConversionBiasLeave(object sender, EventArgs e)
        {
            // An empty box stores null, and the null-aware ToString in SetConversionBias writes an
            // empty string back, so empty round-trips as empty.
            if (string.IsNullOrEmpty(this._textBoxConversionBias.Text))
            {
                this.SetConversionBias(null);
                return;
            }

            // float.Parse uses the current culture, so a decimal comma is expected where the
            // culture uses one; text that does not parse throws FormatException out of the Leave
            // handler.
            this.SetConversionBias(
                float.Parse(_textBoxConversionBias.Text),
                false);
        }

        private void OnConversionScaleLeave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this._textBoxConversionScale.Text))
            {
                this.SetConversionScale(null);
                return;
            }

            this.SetConversionScale(
                float.Parse(_textBoxConversionScale.Text),
                false);
        }

        private void OnEnabledCheckedChanged(object sender, EventArgs e)
        {
            this.Enable(_checkBoxEnabled.Checked, false);
            this.RaiseIsEnabledChanged();
        }

        private void OnHighAutoScaleThresholdLeave(object sender, EventArgs e)
        {
            // Unlike conversion bias and scale, empty text is not mapped to a value here;
            // float.Parse throws for empty or non-numeric text, and the same holds for the other
            // threshold, range and intensity handlers below.
            this.SetHighAutoScaleThreshold(
                float.Parse(_textBoxHighAutoScaleThreshold.Text),
                false);
        }

        private void OnHighDisplayCalibrationRange(object sender, EventArgs e)
        {
            this.SetHighDisplayCalibrationRange(
                float.Parse(this._textBoxHighDisplayCalibrationRange.Text),
                false);
        }

        private void OnLowAutoScaleThresholdLeave(object sender, EventArgs e)
        {
            this.SetLowAutoScaleThreshold(
                float.Parse(_textBoxLowAutoScaleThreshold.Text),
                false);
        }

        private void OnLowDisplayCalibrationRange(object sender, EventArgs e)
        {
            this.SetLowDisplayCalibrationRange(
                float.Parse(this._textBoxLowDisplayCalibrationRange.Text),
                false);
        }

        private void OnMaximumAutoScaleIntensityLeave(object sender, EventArgs e)
        {
            this.SetMaximumAutoScaleIntensity(
                float.Parse(_textBoxMaximumAutoScaleIntensity.Text),
                false);
        }

        private void OnMinimumAutoScaleIntensityLeave(object sender, EventArgs e)
        {
            this.SetMinimumAutoScaleIntensity(
                float.Parse(_textBoxMinimumAutoScaleIntensity.Text),
                false);
        }

        private void OnSelectColorClicked(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the current color untouched.
            if (_colorDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            this.SetColor(_colorDialog.Color);
        }

        private void OnUseBackgroundSubtractionCheckedChanged(object sender, EventArgs e)
        {
            // Only the subtraction button is wired; the original button is in the same radio
            // group, so checking it unchecks this one and lands here with false.
            this.SetPerformBackgroundSubtraction(_radioButtonUseBackgroundSubstraction.Checked);
        }

        private void OnWeightValueChanged(object sender, EventArgs e)
        {
            // The track bar holds tenths, e.g. position 15 becomes weight 1.5.
            this.SetWeight(_trackBarWeight.Value / 10f);
        }

        void SetColor(Color color)
        {
            _parameters.Color = color;
            // The label has no text and zero width in the layout, so its background is the only
            // visible sign of the chosen color.
            _labelSelectedColor.BackColor = _parameters.Color.Value;
        }

        private void SetConversionBias(float? conversionBias, bool updateSelector = false)
        {
            _parameters.ConversionBias = conversionBias;

            if (updateSelector)
            {
                // Nullable ToString gives an empty string when the value is null, clearing the box
                // instead of showing text.
                this._textBoxConversionBias.Text = _parameters.ConversionBias.ToString();
            }
        }

        private void SetConversionScale(float? conversionScale, bool updateSelector = false)
        {
            _parameters.ConversionScale = conversionScale;

            if (updateSelector)
            {
                this._textBoxConversionScale.Text = _parameters.ConversionScale.ToString();
            }
        }

        private void SetHighAutoScaleThreshold(
            float highAutoScaleThresholdRange,
            bool updateSelector = false)
        {
            _parameters.HighAutoScaleThreshold = highAutoScaleThresholdRange;

            if (updateSelector)
            {
                this._textBoxHighAutoScaleThreshold.Text = this
                    ._parameters
                    .HighAutoScaleThreshold
                    .ToString();
            }
        }

        private void SetHighDisplayCalibrationRange(
            float highDisplayCalibrationRange,
            bool updateSelector = false)
        {
            _parameters.HighDisplayCalibrationRange = highDisplayCalibrationRange;

            if (updateSelector)
            {
                this._textBoxHighDisplayCalibrationRange.Text = this
                    ._parameters
                    .HighDisplayCalibrationRange
                    .ToString();
            }
        }

        private void SetLowAutoScaleThreshold(
            float lowAutoScaleThresholdRange,
            bool updateSelector = false)
        {
            _parameters.LowAutoScaleThreshold = lowAutoScaleThresholdRange;

            if (updateSelector)
            {
                this._textBoxLowAutoScaleThreshold.Text = this._parameters.LowAutoScaleThreshold
                    .ToString();
            }
        }

        private void SetLowDisplayCalibrationRange(
            float lowDisplayCalibrationRange,
            bool updateSelector = false)
        {
            _parameters.LowDisplayCalibrationRange = lowDisplayCalibrationRange;

            if (updateSelector)
            {
                this._textBoxLowDisplayCalibrationRange.Text = this
                    ._parameters
                    .LowDisplayCalibrationRange
                    .ToString();
            }
        }

        private void SetMaximumAutoScaleIntensity(
            float maximumAutoScaleIntensity,
            bool updateSelector = false)
        {
            _parameters.MaximumIntensity = maximumAutoScaleIntensity;

            if (updateSelector)
            {
                this._textBoxMaximumAutoScaleIntensity.Text = this._parameters.MaximumIntensity
                    .ToString();
            }
        }

        private void SetMinimumAutoScaleIntensity(
            float minimumAutoScaleIntensity,
            bool updateSelector = false)
        {
            _parameters.MinimumIntensity = minimumAutoScaleIntensity;

            if (updateSelector)
            {
                this._textBoxMinimumAutoScaleIntensity.Text = this._parameters.MinimumIntensity
                    .ToString();
            }
        }

        private void SetPerformBackgroundSubtraction(bool performBackgroundSubtraction, bool updateSelector = false)
        {
            this._parameters.PerformBackgroundSubtraction = performBackgroundSubtraction;
            // Each mode carries its own pair of default thresholds; writing them with
            // updateSelector true keeps the threshold boxes in step with the mode.
            if (performBackgroundSubtraction)
            {
                this.SetLowAutoScaleThreshold(IncuCyteConstants.ColorImageAutoScaleLowerThresholdImproved, true);
                this.SetHighAutoScaleThreshold(IncuCyteConstants.ColorImageAutoScaleUpperThresholdImproved, true);
            }
            else
            {
                this.SetLowAutoScaleThreshold(IncuCyteConstants.ColorImageAutoScaleLowerThreshold, true);
                this.SetHighAutoScaleThreshold(IncuCyteConstants.ColorImageAutoScaleUpperThreshold, true);
            }

            // Handlers call with false because the user has already set the radio buttons; setting
            // them again is only needed when the change comes from code.
            if (!updateSelector)
            {
                return;
            }

            // Setting both buttons makes the state explicit in either direction; setting the
            // subtraction button also runs its CheckedChanged handler, which repeats this method
            // with updateSelector false.
            this._radioButtonUseBackgroundSubstraction.Checked = performBackgroundSubtraction;
            this._radioButtonUseOriginal.Checked = !performBackgroundSubtraction;
        }

        void SetWeight(float weight, bool updateSelector = false)
        {
            _parameters.Weight = weight;
            // Formatted to one decimal with the current culture, e.g. 1 shows as "1,0" under a
            // comma culture.
            _labelSelectedWeightValue.Text = _parameters.Weight.ToString("F1");

            if (updateSelector)
            {
                // The cast truncates toward zero, e.g. 0.37 gives position 3; if the position
                // changes, the ValueChanged handler calls SetWeight again with 0.3, replacing the
                // stored 0.37.
                _trackBarWeight.Value = (int)(weight * 10);
            }
        }

        #endregion
    }
}
