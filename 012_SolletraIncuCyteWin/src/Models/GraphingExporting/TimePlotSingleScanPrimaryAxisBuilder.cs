/*
 * Styles the primary axes of a single-scan plot. The X axis loses its grid lines, title and tick
 * marks. The Y axis loses grid lines and interlacing, takes the metric name as its title and has a
 * negative lower bound raised to zero. Build enforces only WithAxes.
 */
using System;

using DevExpress.Utils;
using DevExpress.XtraCharts;

using Solletra.IncuCyte.Client.Models.GraphingExporting;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting {
	public class TimePlotSingleScanPrimaryAxisBuilder : GraphBuilderBase {

		#region variables
		private AxisX _axisX;
		private AxisY _axisY;
		private string _metricName;
		#endregion variables

		#region constructor
		public TimePlotSingleScanPrimaryAxisBuilder() {
			_axisX = null;
			_axisY = null;
			_metricName = null;
		}
		#endregion constructor

		#region builder pattern
		public TimePlotSingleScanPrimaryAxisBuilder WithAxes(AxisX axisX, AxisY axisY) {
			if (axisX == null) {
				throw new ArgumentNullException("axisX");
			}
			if (axisY == null) {
				throw new ArgumentNullException("axisY");
			}

			_axisX = axisX;
			_axisY = axisY;
			return this;
		}

		public TimePlotSingleScanPrimaryAxisBuilder ShowMetricName(string metricName) {
			// Null and empty names are both rejected with ArgumentNullException.
			if (string.IsNullOrEmpty(metricName)) {
				throw new ArgumentNullException("metricName");
			}
			_metricName = metricName;
			return this;
		}

		public TimePlotSingleScanPrimaryAxisBuilder Build() {
			if (_axisX == null || _axisY == null) {
				throw WasNotCalledException("WithAxes");
			}

			SetGridLinesAxisX();
			SetInterlacedAxisX();
			SetTitleAxisX();
			SetTickMarksAxisX();
			SetWholeRangeAxisX();

			SetGridLinesAxisY();
			SetInterlacedAxisY();
			SetWholeRangeAxisY();
			SetTickMarksAxisY();
			SetTitleAxisY();
			return this;
		}

		private void SetGridLinesAxisX() {
			_axisX.GridLines.Visible = false;
		}
		private void SetGridLinesAxisY() {
			_axisY.GridLines.Visible = false;
		}

		private void SetInterlacedAxisX() {
		}

		private void SetInterlacedAxisY() {
			_axisY.Interlaced = false;
		}

		private void SetTickMarksAxisX() {
			_axisX.Tickmarks.MinorVisible = false;
			_axisX.Tickmarks.Visible = false;
		}
		private void SetTickMarksAxisY() {
		}

		private void SetTitleAxisX() {
			_axisX.Title.Visibility = DefaultBoolean.False;
		}

		private void SetTitleAxisY() {
			new AxisBuilder().WithAxis(_axisY).ShowTitle(_metricName).Build();
		}

		private void SetWholeRangeAxisX() {
		}

		private void SetWholeRangeAxisY() {
			_axisY.WholeRange.AlwaysShowZeroLevel = false;
			// MinValue is an object, and the as-cast matches only a boxed float; a double or any
			// other type gives null and leaves the range on auto.
			float? minValue = _axisY.WholeRange.MinValue as float?;
			// Example: a minimum of -0.5f is replaced by 0 with no side margin, so the axis starts
			// exactly at zero; a minimum of zero or above is left alone.
			if (minValue.HasValue && minValue.Value < 0f) {
				_axisY.WholeRange.Auto = false; // disable auto
				_axisY.WholeRange.AutoSideMargins = false;
				_axisY.WholeRange.MinValue = 0;
				_axisY.WholeRange.SideMarginsValue = 0;
			}
		}

		#endregion builder pattern
	}
}
