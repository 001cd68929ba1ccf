/*
 * Edits a numeric range as either one fixed value or an optional lower and upper bound, using
 * three check boxes each paired with a spin editor. Checking fixed clears both bounds, and
 * checking either bound clears fixed; these handlers detach every subscription while they adjust
 * the other boxes, so the changes do not re-enter one another. LowerValue and UpperValue expose
 * the result as nullable doubles and raise PropertyChanged, while box and value changes raise
 * StateChanged. GetState and SetState round-trip the six raw check and value fields through JSON.
 * LoadContext seeds the bounds and attaches the handlers.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Solletra.Win.Controls;
using Newtonsoft.Json;


namespace Solletra.IncuCyte.Win.Controls {
    public partial class FixedMinMaxEditor : IcControlBase, INotifyPropertyChanged {

        #region Events
        public event EventHandler StateChanged;
        #endregion

        public FixedMinMaxEditor() {
            // Lifts the designer's upper limit of 100 so the editors accept any value until
            // SetBounds narrows the range.
            _min.MaxValue = decimal.MaxValue;
            _max.MaxValue = decimal.MaxValue;
            _fixed.MaxValue = decimal.MaxValue;
            _min.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            _max.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            _fixed.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
        }

        /// <summary>
        /// Null means the bound is off. Its editor shows 0 and is disabled. Fixed mode is always
        /// cleared. Handlers are detached during seeding, so no StateChanged or PropertyChanged
        /// fires.
        /// </summary>
        public void LoadContext(float? min, float? max) {
            StopObservingEvents();
            
            _minChkBox.Checked = min.HasValue;
            _min.Enabled = _minChkBox.Checked;
            _min.SetFloat(min ?? 0);
            
            _maxChkBox.Checked = max.HasValue;
            _max.Enabled = _maxChkBox.Checked;
            _max.SetFloat(max ?? 0);
            
            _fixedChkBox.Checked = false;
            _fixed.Enabled = false;

            // When only min is given, max copies it, so a later check of Upper starts at the lower
            // value. For example, min 5 and max null leaves Upper unchecked but showing 5. Only
            // max given changes nothing here.
            if (min.HasValue || max.HasValue) {
                if (!min.HasValue || !max.HasValue) {
                    if (min.HasValue) {
                        _max.Value = _min.Value;
                    }
                }
            }
            StartObservingEvents();
        }

        /// <summary>
        /// Each call adds another copy of every handler, so it must only follow StopObservingEvents
        /// (or a first load). Otherwise events fire twice.
        /// </summary>
        private void StartObservingEvents() {
            _minChkBox.CheckedChanged    += _minOrMaxChkBox_CheckedChanged;
            _maxChkBox.CheckedChanged    += _minOrMaxChkBox_CheckedChanged;
            _fixedChkBox.CheckedChanged  += _fixedChkBox_CheckedChanged;
            _min.Validated               += _min_Validated;
            _max.Validated               += _max_Validated;
            _fixed.Validated             += _fixed_Validated;
            _fixedChkBox.CheckedChanged  += SnCheckEdit_CheckedChanged;
            _fixed.ValueChanged          += SnSpinEdit_ValueChanged;
            _minChkBox.CheckedChanged    += SnCheckEdit_CheckedChanged;
            _min.ValueChanged            += SnSpinEdit_ValueChanged;
            _maxChkBox.CheckedChanged    += SnCheckEdit_CheckedChanged;
            _max.ValueChanged            += SnSpinEdit_ValueChanged;
        }

        private void StopObservingEvents() {
            _minChkBox.CheckedChanged   -= _minOrMaxChkBox_CheckedChanged;
            _maxChkBox.CheckedChanged   -= _minOrMaxChkBox_CheckedChanged;
            _fixedChkBox.CheckedChanged -= _fixedChkBox_CheckedChanged;
            _min.Validated              -= _min_Validated;
            _max.Validated              -= _max_Validated;
            _fixed.Validated            -= _fixed_Validated;
            _fixedChkBox.CheckedChanged -= SnCheckEdit_CheckedChanged;
            _fixed.ValueChanged         -= SnSpinEdit_ValueChanged;
            _minChkBox.CheckedChanged   -= SnCheckEdit_CheckedChanged;
            _min.ValueChanged           -= SnSpinEdit_ValueChanged;
            _maxChkBox.CheckedChanged   -= SnCheckEdit_CheckedChanged;
            _max.ValueChanged           -= SnSpinEdit_ValueChanged;
        }

        /// <summary>
        /// Pausing handlers matters here. Without it, clearing _fixedChkBox would run
        /// _fixedChkBox_CheckedChanged, which unchecks both bounds and undoes the box the user just
        /// ticked.
        /// </summary>
        private void _minOrMaxChkBox_CheckedChanged(object sender, EventArgs e) {
            StopObservingEvents();
            _max.Enabled       = _maxChkBox.Checked;
            _min.Enabled       = _minChkBox.Checked;
            _fixed.Enabled     = false;
            _fixedChkBox.Checked = false;
            UpdateMinAndMaxValues();
            StartObservingEvents();
        }
        
        /// <summary>
        /// Unchecking fixed also unchecks both bounds, so every mode is off and both values read
        /// null.
        /// </summary>
        private void _fixedChkBox_CheckedChanged(object sender, EventArgs e) {
            StopObservingEvents();
            _fixed.Enabled       = _fixedChkBox.Checked;
            _min.Enabled         = false;
            _minChkBox.Checked   = false;
            _max.Enabled         = false;
            _maxChkBox.Checked   = false;
            UpdateMinAndMaxValues();
            StartObservingEvents();
        }
        
        /// <summary>
        /// Runs only after the editor passes validation. The bound correction happens before
        /// listeners are told, so they see the adjusted pair.
        /// </summary>
        private void _min_Validated(object sender, EventArgs e) {
            HandleMinSet();
            UpdateMinAndMaxValues();
        }

        private void _max_Validated(object sender, EventArgs e) {
            HandleMaxSet();
            UpdateMinAndMaxValues();
        }

        private void _fixed_Validated(object sender, EventArgs e) {
            UpdateMinAndMaxValues();
        }
        
        /// <summary>
        /// Takes no arguments, matching the spin editor's own ValueChanged delegate rather than
        /// EventHandler.
        /// </summary>
        private void SnSpinEdit_ValueChanged() {
            OnStateChanged();
        }

        private void SnCheckEdit_CheckedChanged(object sender, EventArgs e) {
            OnStateChanged();
        }
        
        /// <summary>
        /// Pushes the upper value up to keep min ≤ max. For example, min 7 over max 3 sets max to
        /// 7. This happens even when Upper is unchecked, as long as Lower is checked.
        /// </summary>
        private void HandleMinSet() {
            if (!_minChkBox.Checked) {
                return;
            }

            if (_min.Value > _max.Value) {
                _max.Value = _min.Value;
            }
        }

        /// <summary>
        /// Mirror of HandleMinSet: pulls the lower value down to the new upper value when max drops
        /// below min.
        /// </summary>
        private void HandleMaxSet() {
            if (!_maxChkBox.Checked) {
                return;
            }

            if (_max.Value < _min.Value) {
                _min.Value = _max.Value;
            }
        }

        /// <summary>
        /// Raises both names because any mode or bound change can alter both computed values.
        /// </summary>
        private void UpdateMinAndMaxValues() {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName: "LowerValue"));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName: "UpperValue"));
        }

        /// <summary>
        /// The maximum comes first, and the minimum defaults to 0. The same range is applied to all
        /// three editors.
        /// </summary>
        public void SetBounds(decimal max, decimal min = 0) {
            _min.MinValue = min;
            _max.MinValue = min;
            _fixed.MinValue = min;
            _min.MaxValue = max;
            _max.MaxValue = max;
            _fixed.MaxValue = max;
        }

        public void SetIncrement(float val) {
            _min.Increment = Convert.ToDecimal(val);
            _max.Increment = Convert.ToDecimal(val);
            _fixed.Increment = Convert.ToDecimal(val);
        }

        public void SetIsFloatValue(bool val) {
            _min.IsFloatValue = val;
            _max.IsFloatValue = val;
            _fixed.IsFloatValue = val;
        }

        public void SetMode(LookMode mode) {
            _min.Mode = mode;
            _max.Mode = mode;
            _fixed.Mode = mode;
        }

        public void ApplyStandardLookAndFeel() {
            _min.ApplyStandardLookAndFeel(false);
            _max.ApplyStandardLookAndFeel(false);
            _fixed.ApplyStandardLookAndFeel(false);
            _minChkBox.ApplyStandardLookAndFeel();
            _maxChkBox.ApplyStandardLookAndFeel();
            _fixedChkBox.ApplyStandardLookAndFeel();
        }

        public bool MinChecked => _minChkBox.Checked;

        public bool MaxChecked => _maxChkBox.Checked;

        public bool FixedChecked => _fixedChkBox.Checked;

        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        /// <summary>
        /// Fixed mode takes precedence, and both LowerValue and UpperValue then return the fixed
        /// value. Otherwise the getter returns null when the Lower box is unchecked.
        /// </summary>
        public double? LowerValue {
            get {
                if (FixedChecked) {
                    return Convert.ToDouble(_fixed.Value);
                }
                
                return MinChecked ? Convert.ToDouble(_min.Value) : (double?)null;
            }
            set {
                // Assigning the current value is a no-op and raises nothing.
                if (value == LowerValue) {
                    return;
                }

                // With handlers attached, unchecking a checked fixed box runs
                // _fixedChkBox_CheckedChanged, which also unchecks Upper. So clearing LowerValue
                // in fixed mode makes UpperValue null as well.
                if (value == null) {
                    _fixedChkBox.Checked = false;
                    _minChkBox.Checked = false;
                }
                else {
                    // Both editors receive the value, so it is kept whichever mode is later
                    // chosen. The double-to-decimal cast throws OverflowException for NaN,
                    // infinity or magnitudes beyond the decimal range.
                    _fixed.Value = (decimal?)value.Value ?? decimal.Zero;
                    _min.Value = (decimal?)value.Value ?? decimal.Zero;
                    
                    // Checking Lower with handlers attached runs _minOrMaxChkBox_CheckedChanged,
                    // which raises PropertyChanged for both values before the explicit raise
                    // below.
                    if (!FixedChecked) {
                        _minChkBox.Checked = true;
                    }
                }

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LowerValue)));
            }
        }

        
        public double? UpperValue {
            get {
                if (FixedChecked) {
                    return Convert.ToDouble(_fixed.Value);
                }
                
                return MaxChecked ? Convert.ToDouble(_max.Value) : (double?)null;
            }
            // Mirror of the LowerValue setter acting on the Upper box and editor. Clearing it in
            // fixed mode also clears LowerValue.
            set {
                if (value == UpperValue) {
                    return;
                }

                if (value == null) {
                    _fixedChkBox.Checked = false;
                    _maxChkBox.Checked = false;
                }
                else {
                    _fixed.Value = (decimal?)value.Value ?? decimal.Zero;
                    _max.Value = (decimal?)value.Value ?? decimal.Zero;
                    
                    if (!FixedChecked) {
                        _maxChkBox.Checked = true;
                    }
                }

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(UpperValue)));
            }
        }
        /// <summary>
        /// True only inside SetState. It suppresses StateChanged alone; PropertyChanged and the
        /// mode handlers still run.
        /// </summary>
        private bool _initializingState;
        protected virtual void OnStateChanged() {
            if (_initializingState) return;
            StateChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The property names must match the template in SetState(string) so the JSON round-trips.
        /// Raw editor values are stored even for unchecked boxes.
        /// </summary>
        public string GetState() {
            return JsonConvert.SerializeObject(new {
                                                           FixedChecked,
                                                           FixedValue = _fixed.Value,
                                                           MinChecked = _minChkBox.Checked,
                                                           MinValue = _min.Value,
                                                           MaxChecked = _maxChkBox.Checked,
                                                           MaxValue = _max.Value
                                                   });
        }

        public void SetState(string json) {
            var template = new {
                                       FixedChecked = false,
                                       FixedValue = decimal.Zero,
                                       MinChecked = false,
                                       MinValue = decimal.Zero,
                                       MaxChecked = false,
                                       MaxValue = decimal.Zero,
                               };
            var state = JsonConvert.DeserializeAnonymousType(json, template);

            SetState(state.FixedChecked, state.FixedValue, state.MinChecked,
                     state.MinValue, state.MaxChecked, state.MaxValue);
        }

        /// <summary>
        /// Boxes are set in order: fixed, then min, then max. With handlers attached, checking
        /// fixed clears both bounds, and checking a bound afterwards clears fixed. So a state with
        /// fixed and a bound both enabled restores as the bound.
        /// </summary>
        public void SetState(bool isFixedEnabled, decimal fixedValue, bool isMinEnabled, decimal minValue, bool isMaxEnabled, decimal maxValue) {
            try {
                _initializingState = true;
                _fixedChkBox.Checked = isFixedEnabled;
                _fixed.Value = fixedValue;
                _minChkBox.Checked = isMinEnabled;
                _min.Value = minValue;
                _maxChkBox.Checked = isMaxEnabled;
                _max.Value = maxValue;
            }
            finally {
                _initializingState = false;
            }
        }
    }
}
