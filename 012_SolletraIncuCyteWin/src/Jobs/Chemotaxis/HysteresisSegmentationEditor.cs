/*
 * Lets the user edit a ColorSegmentationEngDef's seed threshold and hysteresis factor with a spin
 * edit and a track bar. LoadContext stores the definition, detaches the change handlers, copies
 * the definition's values into the controls, then reattaches the handlers, so loading neither
 * writes back nor raises ProcDefChanged. After that, each user edit writes the converted value
 * into the shared definition and raises ProcDefChanged. Reattaching to a parent also pushes the
 * current control values, unless the definition is read-only.
 */
using System;
using DevExpress.Utils;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;
using SnToolTipController = Solletra.Win.Forms.SnTrackBarToolTipController; 


namespace Solletra.IncuCyte.Win.Jobs.Chemotaxis {
	public partial class HysteresisSegmentationEditor : IcControlBase, IProcDefChanged, ISupportThresholdColorUnits {
		/// <summary>
		/// LoadContext must set this before any handler or OnParentChanged runs, because those
		/// paths read it without a null check.
		/// </summary>
		private ColorSegmentationEngDef _params;
		/// <summary>
		/// Starts as an empty delegate, so raising it needs no null check.
		/// </summary>
		public event Action ProcDefChanged = () => { };
		private SuperToolTip _mainTooltip;
		public HysteresisSegmentationEditor(SuperToolTip containerDefinedTooltip) {
			_highThresholdLabel.Text = "Seed Threshold";
			_highSpinEdit.MaxValue = decimal.MaxValue;
			_highSpinEdit.Increment = Convert.ToDecimal(0.5f);
			_hysteresisFactorTrackBar.ToolTipController =
				new SnToolTipController(HysteresisTrackBarToolTip);
			_hysteresisFactorTrackBar.SetDisplayTextDelegate(HysteresisTrackDisplay);
			_mainTooltip = containerDefinedTooltip;
			InitializeTooltips();
		}

		private void InitializeTooltips() {
			if (_mainTooltip != null) {
				this._growThresholdLabel.SuperTip = _mainTooltip;
				this.label2.SuperTip = _mainTooltip;
				this.label3.SuperTip = _mainTooltip;
				this._highSpinEdit.SuperTip = _mainTooltip;
			}
		}

		private string HysteresisTrackBarToolTip() {
			return (_params != null) ? _params.HysteresisFactor.ToString() : "";
		}
		private string HysteresisTrackDisplay(int idx) {
			// Each step lowers the shown value by 5. Index 0 shows 100 and index 19, the designer
			// maximum, shows 5.
			return (100 - 5 * idx).ToString();
		}

		public void LoadContext(ColorSegmentationEngDef parms) {
			_params = parms;
			// Unsubscribing first keeps repeated loads from attaching the handlers twice. It also
			// keeps InitParams' control updates from firing the handlers.
			StopObserving();
			InitParams();
			StartObserving();
		}

		void StartObserving() {
			_hysteresisFactorTrackBar.ValueChanged += _hysteresisFactorTrackBar_ValueChanged;
			_highSpinEdit.ValueChanged += _highSpinEdit_ValueChanged;
		}
		private void _hysteresisFactorTrackBar_ValueChanged(object sender, EventArgs e) {
			_params.HysteresisFactor = IncuCyteWinHelper.HysteresisFactorToDomain(_hysteresisFactorTrackBar.Value);
			_hysteresisFactorValueLbl.Text = HysteresisTrackDisplay(_hysteresisFactorTrackBar.Value);
			ProcDefChanged();
		}

		void StopObserving() {
			_hysteresisFactorTrackBar.ValueChanged -= _hysteresisFactorTrackBar_ValueChanged;
			_highSpinEdit.ValueChanged -= _highSpinEdit_ValueChanged;
		}

		private void _highSpinEdit_ValueChanged() {
			// Only valid input reaches the definition, yet listeners are notified either way.
			if (_highSpinEdit.IsValidInput) {
				_params.BackgroundThreshold1 = _highSpinEdit.GetFloat();
			}
			ProcDefChanged();
		}

		void InitParams() {
			_highSpinEdit.SetFloat(_params.BackgroundThreshold1);
			_hysteresisFactorTrackBar.Value = IncuCyteWinHelper.HysteresisFactorFromDomain(_params.HysteresisFactor);
			_hysteresisFactorValueLbl.Text = HysteresisTrackDisplay(_hysteresisFactorTrackBar.Value);
		}

		protected override void OnParentChanged(EventArgs e) {
			base.OnParentChanged(e);
			// Removing the control from its parent, or a read-only definition, writes nothing
			// back.
			if (Parent == null || _params.ReadOnly) {
				return;
			}
			if (_highSpinEdit.IsValidInput) {
				_params.BackgroundThreshold1 = _highSpinEdit.GetFloat();
			}
			_params.HysteresisFactor = IncuCyteWinHelper.HysteresisFactorToDomain(_hysteresisFactorTrackBar.Value);
			ProcDefChanged();
		}

		public void SetColorUnits(string colorUnits) {
			_highThresholdLabel.Text = "{0} ({1})".FormatSafe("Seed Threshold", colorUnits);
		}
	}
}
