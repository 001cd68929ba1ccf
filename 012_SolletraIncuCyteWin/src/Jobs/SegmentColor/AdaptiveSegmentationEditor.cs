/*
 * Shows a threshold spin edit bound to the BackgroundThreshold1 value of a ColorSegmentationEngDef
 * and raises ProcDefChanged whenever that value is pushed back. LoadContext must run first, since
 * the handlers and OnParentChanged read _parms without a null check. Loading writes into the spin
 * edit with the change handler detached, so only later edits flow back into _parms. The label
 * shows the threshold's colour units, which SetColorUnits can replace.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Win.Controls;
using System;

using static Solletra.StringExtensions;

namespace Solletra.IncuCyte.Win.Jobs.SegmentColor
{
    public partial class AdaptiveSegmentationEditor : IcControlBase, IProcDefChanged, ISupportThresholdColorUnits
    {
        private ColorSegmentationEngDef _parms;
        /// <summary>
        /// Default unit text until SetColorUnits supplies another.
        /// </summary>
        private string _thresholdColorUnits = "CU";

        public event Action ProcDefChanged = () => { };

        /// <summary>
        /// Widens the designer's 0 to 100 range to the whole decimal range, so negative and large
        /// thresholds are accepted.
        /// </summary>
        public AdaptiveSegmentationEditor()
        {
            _thresholdSpinEdit.MinValue = decimal.MinValue;
            _thresholdSpinEdit.MaxValue = decimal.MaxValue;
            _thresholdSpinEdit.Increment = Convert.ToDecimal(0.5f);
            UpdateColorUnits();
        }

        public void StartObservingEvents()
        {
            _thresholdSpinEdit.ValueChanged += _thresholdSpinEdit_ValueChanged;
        }

        public void StopObservingEvents()
        {
            _thresholdSpinEdit.ValueChanged -= _thresholdSpinEdit_ValueChanged;
        }

        /// <summary>
        /// Detaching around InitParams keeps the loaded value from being written back and from
        /// raising ProcDefChanged.
        /// </summary>
        public void LoadContext(ColorSegmentationEngDef parms)
        {
            _parms = parms;
            UpdateColorUnits();
            StopObservingEvents();
            InitParams();
            StartObservingEvents();
        }

        private void InitParams()
        {
            _thresholdSpinEdit.SetFloat(_parms.BackgroundThreshold1);
        }

        /// <summary>
        /// Invalid text leaves the stored threshold unchanged, yet listeners are still notified.
        /// </summary>
        private void _thresholdSpinEdit_ValueChanged()
        {
            if (_thresholdSpinEdit.IsValidInput)
                _parms.BackgroundThreshold1 = _thresholdSpinEdit.GetFloat();
            ProcDefChanged();
        }

        /// <summary>
        /// Each time the control is placed in a parent, an editable definition receives the current
        /// spin value.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            if (Parent != null && !_parms.ReadOnly)
            {
                if (_thresholdSpinEdit.IsValidInput)
                    _parms.BackgroundThreshold1 = _thresholdSpinEdit.GetFloat();
                ProcDefChanged();
            }
        }

        public void SetColorUnits(string colorUnits)
        {
            _thresholdColorUnits = colorUnits;
            UpdateColorUnits();
        }

        private void UpdateColorUnits()
        {
            _thresholdAdjustmentLbl.Text = "{0} ({1})".FormatSafe("Threshold Adjustment", _thresholdColorUnits);
        }
    }
}
