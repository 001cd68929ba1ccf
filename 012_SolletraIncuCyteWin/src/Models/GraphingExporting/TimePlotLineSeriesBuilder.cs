/*
 * Builds one DevExpress line series for a time plot from a single graph table. Callers chain the
 * setter methods and then call Build, which throws until every input is supplied. Build then picks
 * the X column from the scale units and the Y column from the rate-of-change flag. It sets legend
 * and crosshair options, tags the view with the series index and attaches a data source built from
 * the table. The instance can be reused: CreateSeriesNamed replaces the series, and the other
 * inputs keep their last values until they are set again.
 */
using System;

using DevExpress.XtraCharts;

using Solletra.IncuCyte.Client.Models.GraphingExporting;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting {
	public class TimePlotLineSeriesBuilder : GraphBuilderBase {
		private const string SeriesViewNullExceptionMsg = "Unable to set series view tag value. The series view is null.";

		#region variables
		private Series _series;
		private GraphTable _metricData;
		private bool? _isRateOfChange;
		private Guid? _graphID;
		private int? _seriesIndex;
		private Solletra.IncuCyte.Models.Domain.Graphing.XScaleUnits _units;
		#endregion variables

		#region constructor
		public TimePlotLineSeriesBuilder() {
			_series = null;
			_metricData = null;
			_isRateOfChange = null;
			_seriesIndex = null;
		}
		#endregion constructor

		#region properties
		/// <summary>
		/// Throws unless CreateSeriesNamed has run; after Build it holds the finished series.
		/// </summary>
		public Series GraphSeries {
			get {
				if (_series == null) {
					throw WasNotCalledException("CreateSeriesNamed");
				}

				return _series;
			}
		}
		#endregion properties

		#region builder pattern
		/// <summary>
		/// Starts a fresh series and drops any earlier one, so call it first for each series when
		/// the builder is reused.
		/// </summary>
		public TimePlotLineSeriesBuilder CreateSeriesNamed(string seriesName) {
			_series = new Series(seriesName, ViewType.Line);
			return this;
		}

		public TimePlotLineSeriesBuilder UsingDataFrom(GraphTable graphTable) {
			if (graphTable == null) {
				throw new ArgumentNullException("graphTable");
			}
			_metricData = graphTable;
			return this;
		}

		public TimePlotLineSeriesBuilder UsingRateOfChange(bool isRateOfChange) {
			_isRateOfChange = isRateOfChange;
			return this;
		}

		public TimePlotLineSeriesBuilder UsingGraphID(Guid graphID) {
			// An empty Guid counts as missing and is reported as ArgumentNullException.
			if (graphID == Guid.Empty) {
				throw new ArgumentNullException("graphID");
			}

			_graphID = graphID;
			return this;
		}

		public TimePlotLineSeriesBuilder SetSeriesIndex(int seriesIndex) {
			if (seriesIndex < 0) {
				throw new ArgumentOutOfRangeException("seriesIndex");
			}

			_seriesIndex = seriesIndex;
			return this;
		}

		public TimePlotLineSeriesBuilder SetScaleUnits(Solletra.IncuCyte.Models.Domain.Graphing.XScaleUnits units) {
			_units = units;
			return this;
		}

		public TimePlotLineSeriesBuilder Build() {
			if (_series == null) {
				throw WasNotCalledException("CreateSeriesNamed");
			}
			if (_metricData == null) {
				throw WasNotCalledException("UsingDataFrom");
			}
			if (_isRateOfChange == null) {
				throw WasNotCalledException("UsingRateOfChange");
			}
			if (_graphID == null) {
				throw WasNotCalledException("UsingGraphID");
			}
			if (_seriesIndex == null) {
				throw WasNotCalledException("SetSeriesIndex");
			}
			// Unknown is treated as "not set", so SetScaleUnits must supply Date, Days or Hours.
			if (_units == Solletra.IncuCyte.Models.Domain.Graphing.XScaleUnits.Unknown) {
				throw WasNotCalledException("SetScaleUnits");
			}

			SetXAxisDataMember(_series, _units);
			SetYAxisDataMember();
			SetCheckedInLegend();
			SetCrosshairPattern();
			SetSeriesIndex();
			SetDataSource();
			return this;
		}

		/// <summary>
		/// Maps the units to the column used for X: Date uses "Scan", Days uses "DaysElapsed" and
		/// Hours uses "HoursElapsed". Any other value throws UnexpectedCaseException before the
		/// series is touched.
		/// </summary>
		public static void SetXAxisDataMember(Series series, Solletra.IncuCyte.Models.Domain.Graphing.XScaleUnits units) {
			string argDataMember = string.Empty;
			switch (units) {
				case Solletra.IncuCyte.Models.Domain.Graphing.XScaleUnits.Date:
					argDataMember = "Scan";
					break;
				case Solletra.IncuCyte.Models.Domain.Graphing.XScaleUnits.Days:
					argDataMember = "DaysElapsed";
					break;
				case Solletra.IncuCyte.Models.Domain.Graphing.XScaleUnits.Hours:
					argDataMember = "HoursElapsed";
					break;
				default:
					throw new Solletra.UnexpectedCaseException(units);
			}

			series.ArgumentScaleType = ScaleType.Auto;
			series.ArgumentDataMember = (argDataMember);
		}
		#endregion builder pattern

		#region set axis data
		private void SetYAxisDataMember() {
			_series.ValueScaleType = ScaleType.Numerical;
			// The value column follows the same flag that SetDataSource uses to choose its data
			// source builder.
			if (_isRateOfChange.Value) {
				_series.ValueDataMembers.AddRange(new string[] { "RateOfChange" });
			} else {
				_series.ValueDataMembers.AddRange(new string[] { "MeanValue" });
			}
		}
		#endregion set axis data
		#region resources
		/// <summary>
		/// "{S}" and "{V}" are DevExpress placeholders for the series name and the point value,
		/// shown on two lines in the crosshair label.
		/// </summary>
		private static readonly string CrosshairPattern = "{S}" + Environment.NewLine + "{V}";

		#endregion resources

		private void SetCheckedInLegend() {
			_series.CheckedInLegend = false;
		}

		private void SetCrosshairPattern() {
			_series.CrosshairLabelPattern = CrosshairPattern;

		}
		#region set additional data
		private void SetSeriesIndex() {
			// The cast succeeds for the ViewType.Line series made in CreateSeriesNamed; the tag
			// stores the series position given by the caller.
			LineSeriesView lineSeriesView = _series.View as LineSeriesView;
			if (lineSeriesView == null) {
				throw new InvalidOperationException(SeriesViewNullExceptionMsg);
			}

			lineSeriesView.Tag = _seriesIndex.Value;

		}

		/// <summary>
		/// The data table is named after the series and built for the graph ID, by the
		/// rate-of-change builder or the plain one according to the flag.
		/// </summary>
		private void SetDataSource() {
			if (_isRateOfChange.Value) {
				_series.DataSource = new TimePlotRateOfChangeDataSourceBuilder().
					CreateDataTableNamed(_series.Name).
					UsingGraphID(_graphID.Value).
					UsingDataFrom(_metricData).
					Build().DataSource;
			} else {
				_series.DataSource = new TimePlotDataSourceBuilder().
					CreateDataTableNamed(_series.Name).
					UsingGraphID(_graphID.Value).
					UsingDataFrom(_metricData).
					Build().DataSource;
			}
		}
		#endregion set additional data
	}
}
