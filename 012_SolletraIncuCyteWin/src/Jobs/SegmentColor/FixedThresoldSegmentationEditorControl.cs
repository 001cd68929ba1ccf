/*
 * Edits the BackgroundThreshold1 value of a ColorSegmentationEngDef through a spin edit and raises
 * ProcDefChanged when that value is pushed back. LoadContext must precede any parent change or
 * edit, because _parms is dereferenced without a null check. The value is loaded with the change
 * handler detached, so loading is not treated as an edit. The label pairs the threshold with its
 * colour units.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Win.Controls;
using System;

using static Solletra.StringExtensions;

namespace Solletra.IncuCyte.Win.Jobs.SegmentColor
{
    public partial class FixedThresoldSegmentationEditorControl : IcControlBase, IProcDefChanged, ISupportThresholdColorUnits
    {
        private ColorSegmentationEngDef _parms;
        private string _thresholdColorUnits = "CU";

        public event Action ProcDefChanged = () => { };

        /// <summary>
        /// Only the maximum is widened; the designer's minimum of 0 still applies, and steps are
        /// 0.5.
        /// </summary>
        public FixedThresoldSegmentationEditorControl()
        {
            _thresholdSpinEdit.MaxValue = decimal.MaxValue;
            _thresholdSpinEdit.Increment = Convert.ToDecimal(0.5f);
            UpdateColorUnits();
        }

        public void LoadContext(ColorSegmentationEngDef parms)
        {
            _parms = parms;
            // Detaching around InitParams keeps the loaded value from being written back and from
            // raising ProcDefChanged.
            StopObservingEvents();
            InitParams();
            StartObservingEvents();
            UpdateColorUnits();
        }

        private void InitParams()
        {
            _thresholdSpinEdit.SetFloat(_parms.BackgroundThreshold1);
        }

        private void StartObservingEvents()
        {
            _thresholdSpinEdit.ValueChanged += _thresholdSpinEdit_ValueChanged;
        }

        private void StopObservingEvents()
        {
            _thresholdSpinEdit.ValueChanged -= _thresholdSpinEdit_ValueChanged;
        }

        /// <summary>
        /// If the text is not valid, the stored threshold is left unchanged, but ProcDefChanged is
        /// raised anyway.
        /// </summary>
        private void _thresholdSpinEdit_ValueChanged()
        {
            if (_thresholdSpinEdit.IsValidInput)
                _parms.BackgroundThreshold1 = _thresholdSpinEdit.GetFloat();
            ProcDefChanged();
        }

        /// <summary>
        /// Whenever the control gains a parent and the definition is editable, the current spin
        /// value is written back.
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
            _fixedThresholdLabel.Text = "{0} ({1})".FormatSafe("Threshold", _thresholdColorUnits);
        }
    }
}
