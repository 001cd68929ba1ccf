/*
 * Turns a list of graph tables into a list of line series, one per table and in list order. It
 * runs a single TimePlotLineSeriesBuilder once per table with a shared graph ID, rate-of-change
 * flag and X units. Call CreateSeriesList, UsingDataFrom, UsingRateOfChange and SetScaleUnits
 * before Build, then read GraphSeriesList.
 */
using System;
using System.Collections.Generic;

using DevExpress.XtraCharts;

using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Graphing;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting {
	public class TimePlotSeriesListBuilder : GraphBuilderBase {

		#region variables
		private List<Series> _graphSeriesList;
		private Guid? _graphID;
		private List<GraphTable> _metricDataList;
		private bool? _isRateOfChange;
		private XScaleUnits _units;
		#endregion variables

		#region constructor
		public TimePlotSeriesListBuilder() {
			_graphSeriesList = null;
			_metricDataList = null;
		}
		#endregion constructor

		#region properties
		public List<Series> GraphSeriesList {
			get {
				if (_graphSeriesList == null) {
					throw WasNotCalledException("CreateSeriesList");
				}

				return _graphSeriesList;
			}
		}
		#endregion properties

		#region builder pattern
		public TimePlotSeriesListBuilder CreateSeriesList() {
			_graphSeriesList = new List<Series>();
			return this;
		}

		public TimePlotSeriesListBuilder UsingDataFrom(
			Guid graphID,
			List<GraphTable> metricDataList) {

			// An empty Guid is treated as missing; an empty table list is accepted and yields no
			// series.
			if (graphID == Guid.Empty) {
				throw new ArgumentNullException("graphID");
			}
			if (metricDataList == null) {
				throw new ArgumentNullException("metricDataList");
			}

			_graphID = graphID;
			_metricDataList = metricDataList;
			return this;
		}

		public TimePlotSeriesListBuilder UsingRateOfChange(bool isRateOfChange) {
			_isRateOfChange = isRateOfChange;
			return this;
		}

		public TimePlotSeriesListBuilder SetScaleUnits(XScaleUnits units) {
			_units = units;
			return this;
		}

		public TimePlotSeriesListBuilder Build() {
			if (_graphSeriesList == null) {
				throw WasNotCalledException("CreateSeriesList");
			}
			if (_graphID == null) {
				throw WasNotCalledException("UsingDataFrom");
			}
			if (_metricDataList == null) {
				throw WasNotCalledException("UsingDataFrom");
			}
			if (_isRateOfChange == null) {
				throw WasNotCalledException("UsingRateOfChange");
			}
			if (_units == Solletra.IncuCyte.Models.Domain.Graphing.XScaleUnits.Unknown) {
				throw WasNotCalledException("SetScaleUnits");
			}

			// One builder serves all tables; CreateSeriesNamed gives it a new Series on each pass,
			// so each Add receives a distinct object.
			TimePlotLineSeriesBuilder builder = new TimePlotLineSeriesBuilder();
			foreach (GraphTable graphTable in _metricDataList) {
				// The index becomes the view tag. IndexOf returns the first match, so three tables
				// get 0, 1 and 2, but the same table listed twice gets its first position both
				// times.
				int index = _metricDataList.IndexOf(graphTable);
				Series series = builder.
					CreateSeriesNamed(graphTable.TableName).
					UsingDataFrom(graphTable).
					UsingRateOfChange(_isRateOfChange.Value).
					UsingGraphID(_graphID.Value).
					SetSeriesIndex(index).
					SetScaleUnits(_units).
					Build().
					GraphSeries;

				// Series are appended to the list from CreateSeriesList, so a second Build without
				// a new CreateSeriesList adds the whole set again.
				_graphSeriesList.Add(series);
			}

			return this;
		}

		#endregion builder pattern
	}
}
