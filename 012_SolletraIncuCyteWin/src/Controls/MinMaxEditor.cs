/*
 * Edits an optional numeric range: each bound has a check box that turns its spin editor on or
 * off, and callers read the state through MinChecked, MaxChecked and the exposed editors.
 * LoadContext fills both sides with the handlers detached and then reattaches them, so loading
 * raises no EditorChanged. After loading, toggling a box or changing a value raises EditorChanged.
 * When the checked bound's editor is left (Validated), the other bound is moved if needed so that
 * min never ends above max. The Set methods apply one setting to both editors alike.
 */
using Solletra.Win.Controls;
using Solletra.Win.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Controls
{
    public partial class MinMaxEditor : IcControlBase
    {
        /// <summary>
        /// Raised with no arguments on any check or value change once events are observed; the
        /// empty default delegate lets it be invoked without a null check.
        /// </summary>
        public event Action EditorChanged = delegate { };

        /// <summary>
        /// Read-only flag from the last LoadContext; it keeps an editor disabled even when its box
        /// gets checked.
        /// </summary>
        bool _readOnly;
        public MinMaxEditor()
        {
            // Raises the ceiling of 100 set in the designer, so values of any size are accepted
            // until SetBounds is called.
            _min.MaxValue = decimal.MaxValue;
            _max.MaxValue = decimal.MaxValue;
            _min.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            _max.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            // Only the Validated handlers are attached here; the check and value handlers start
            // with the first LoadContext, which detaches these and attaches them again, so each
            // stays subscribed once.
            _max.Validated += _max_Validated;
            _min.Validated += _min_Validated;
        }

        void _min_Validated(object sender, EventArgs e)
        {
            HandleMinSet();
        }

        void _max_Validated(object sender, EventArgs e)
        {
            HandleMaxSet();
        }

        public void LoadContext(float? min, float? max, bool ro)
        {
            _readOnly = ro;
            StopObservingEvents();
            this._minChkBox.Checked = min.HasValue;
            this._min.Enabled = this._minChkBox.Checked && !ro;
            // A missing bound still writes 0 to its editor through GetValueOrDefault, so the
            // disabled editor holds 0 unless it is changed below.
            this._min.SetFloat(min.GetValueOrDefault());

            this._maxChkBox.Checked = max.HasValue;
            this._max.Enabled = this._maxChkBox.Checked && !ro;
            this._max.SetFloat(max.GetValueOrDefault());

            if (min.HasValue || max.HasValue)
            {
                if (!(min.HasValue && max.HasValue))
                {
                    // With only min given, max copies it, e.g. min 5 and max null leaves both
                    // editors at 5, so checking max later starts from a valid range; with only max
                    // given, min stays 0.
                    if (min.HasValue) _max.Value = _min.Value;
                }                
            }
            StartObservingEvents();
        }

        void StartObservingEvents()
        {
            _minChkBox.CheckedChanged += _minChkBox_CheckedChanged;
            _maxChkBox.CheckedChanged += _maxChkBox_CheckedChanged;
            _min.ValueChanged += _min_ValueChanged;
            _max.ValueChanged += _max_ValueChanged;
            _min.Validated += _min_Validated;
            _max.Validated += _max_Validated;
        }
        void StopObservingEvents()
        {
            _minChkBox.CheckedChanged -= _minChkBox_CheckedChanged;
            _maxChkBox.CheckedChanged -= _maxChkBox_CheckedChanged;
            _min.ValueChanged -= _min_ValueChanged;
            _max.ValueChanged -= _max_ValueChanged;
            _min.Validated -= _min_Validated;
            _max.Validated -= _max_Validated;
        }

        void _max_ValueChanged()
        {
            EditorChanged();
        }

        void _min_ValueChanged()
        {
            EditorChanged();
        }

        void _maxChkBox_CheckedChanged(object sender, EventArgs e)
        {
            _max.Enabled = _maxChkBox.Checked && !_readOnly;
            EditorChanged();
        }

        void _minChkBox_CheckedChanged(object sender, EventArgs e)
        {
            _min.Enabled = _minChkBox.Checked && !_readOnly;
            EditorChanged();
        }
        void HandleMinSet()
        {
            // An unchecked min imposes nothing. Otherwise a larger min raises max to match, e.g.
            // min 12 and max 10 gives max 12; whether max is checked is not consulted.
            if (!_minChkBox.Checked) return;
            if (_min.Value > _max.Value)
            {
                _max.Value = _min.Value;
            }
        }
        void HandleMaxSet()
        {
            // Mirrors HandleMinSet: with max checked, a max below min lowers min to it, e.g. max 3
            // and min 5 gives min 3.
            if (!_maxChkBox.Checked) return;
            if (_max.Value < _min.Value)
            {
                _min.Value = _max.Value;
            }
        }
        /// <summary>
        /// Both editors get the same range; min defaults to 0 when only the ceiling is passed.
        /// </summary>
        public void SetBounds(decimal max, decimal min = 0)
        {
            _min.MinValue = min;
            _max.MinValue = min;

            _min.MaxValue = max;
            _max.MaxValue = max;
        }
        public void SetIncrement(float val)
        {
            _min.Increment = Convert.ToDecimal(val);
            _max.Increment = Convert.ToDecimal(val);
        }
        public void SetIsFloatValue(bool val)
        {
            _min.IsFloatValue = val;
            _max.IsFloatValue = val;
        }
        public void SetMode(LookMode mode)
        {
            _min.Mode = mode;
            _max.Mode = mode;
        }

        public void SetMinAndMaxText(string minText, string maxText)
        {

            // The designer sets AutoWidth on the check boxes, so their widths are read before and
            // after the caption change to find how much each grew.
            int minOriginalSize = _minChkBox.Size.Width;
            int maxOriginalSize = _maxChkBox.Size.Width;

            _minChkBox.Properties.Caption = minText;
            _maxChkBox.Properties.Caption = maxText;

            int minSizeDelta = _minChkBox.Size.Width - minOriginalSize;
            int maxSizeDelta = _maxChkBox.Size.Width - maxOriginalSize;

            // Only _min and the max check box move, e.g. the min box growing from 43 to 60 px
            // shifts _min from x 46 to 63 and puts the max box at 63 + 77 + 10 = 150 with the
            // designer width of 77.
            _min.Location = new Point(_min.Location.X + minSizeDelta, _min.Location.Y);
            _maxChkBox.Location = new Point(_min.Location.X + _min.Size.Width + 10, _maxChkBox.Location.Y);
        }

        public bool MinChecked
        {
            get { return _minChkBox.Checked; }
        }
        public bool MaxChecked
        {
            get { return _maxChkBox.Checked; }
        }
        /// <summary>
        /// These expose the inner editors and boxes directly, so callers can change them without
        /// going through this control's Set methods.
        /// </summary>
        public SnSpinEdit Min { get { return _min; } }
        public SnSpinEdit Max { get { return _max; } }
        public SnCheckEdit MinCheck { get { return _minChkBox; } }
        public SnCheckEdit MaxCheck { get { return _maxChkBox; } }

    }
}
