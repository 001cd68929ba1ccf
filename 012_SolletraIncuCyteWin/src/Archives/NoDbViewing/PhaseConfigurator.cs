/*
 * Edits one set of phase image parameters (brightness, contrast, weight, enabled) and keeps a
 * private PhaseParameters in step with the controls. User edits flow from a control's change event
 * into a Set method, which writes the field and its value label; InitializeFromParameters calls
 * the same methods with updateSelector true to push values into the controls, whose change events
 * then re-enter the setters with the same value. GetParameters hands out a new instance built from
 * the held one, not the held object itself.
 */
using System;
using DevExpress.XtraLayout;
using Solletra.IncuCyte.Client.DeepView.BlendedImages;
using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win.Archives.NoDbViewing
{
    public partial class PhaseConfigurator : IcControlBase
    {
        private PhaseParameters _parameters = new PhaseParameters();

        public PhaseConfigurator()
        {
            ResetControl();
        }

        public PhaseParameters GetParameters()
        {
            return new PhaseParameters(_parameters);
        }

        public void ResetControl()
        {
            InitializeFromParameters(new PhaseParameters());
        }

        private void Enable(bool enabled, bool updateSelector = false)
        {
            // The check box sits outside this panel, so disabling the sliders still leaves the
            // user a way to turn the phase back on.
            _panelOptions.Enabled = enabled;

            _parameters.IsEnabled = enabled;

            if (updateSelector)
                _checkBoxEnabled.Checked = enabled;
        }

        private void OnBrightnessValueChanged(object sender, EventArgs e)
        {
            SetBrightness(_trackBarBrightness.Value);
        }

        private void OnContrastValueChanged(object sender, EventArgs e)
        {
            SetContrast(_trackBarContrast.Value);
        }

        private void OnEnabledCheckedChanged(object sender, EventArgs e)
        {
            Enable(_checkBoxEnabled.Checked);
        }

        private void OnWeightValueChanged(object sender, EventArgs e)
        {
            // The weight slider works in tenths, so a slider value of 10 becomes a weight of 1.0,
            // shown as "1.0".
            SetWeight(_trackBarWeight.Value/10.0f);
        }

        private void SetBrightness(int brightness, bool updateSelector = false)
        {
            _parameters.Brightness = brightness;

            _labelSelectedBrightnessValue.Text = _parameters.Brightness.ToString();

            if (updateSelector)
                _trackBarBrightness.Value = brightness;
        }

        private void SetContrast(int contrast, bool updateSelector = false)
        {
            _parameters.Contrast = contrast;

            _labelSelectedContrastValue.Text = _parameters.Contrast.ToString();

            if (updateSelector)
                _trackBarContrast.Value = contrast;
        }

        private void SetWeight(float weight, bool updateSelector = false)
        {
            _parameters.Weight = weight;

            _labelSelectedWeightValue.Text = _parameters.Weight.ToString("F1");

            if (updateSelector)
                _trackBarWeight.Value = (int)(weight * 10);
        }

        public void InitializeFromParameters(PhaseParameters phaseParameters)
        {
            if (phaseParameters == null)
                throw new ArgumentNullException("phaseParameters");

            // A fresh instance is built first, so the caller's object is only read and never held
            // by this control.
            _parameters = new PhaseParameters();

            // Brightness and contrast pass through an int cast, so any fraction is dropped before
            // they reach the sliders.
            SetBrightness((int)phaseParameters.Brightness, true);
            SetContrast((int)phaseParameters.Contrast, true);
            SetWeight(phaseParameters.Weight, true);
            Enable(phaseParameters.IsEnabled, true);
        }
    }
}
