using System;
using System.Collections.Generic;
using System.Data;

using Solletra.IncuCyte.Client.Models.GraphingExporting;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
	/// <summary>
	/// Knows how to create a chart datasource.
	/// </summary>
	public class TimePlotDataSourceBuilder : GraphBuilderBase
	{
		private DataTable _dataTable;
		private Guid? _graphID;
		private GraphTable _metricData;
		private List<GraphTable> _metricDataList;

		/// <summary>
		/// Constructor.
		/// </summary>
		public TimePlotDataSourceBuilder()
		{
			_dataTable = null;
			_metricData = null;
			_metricDataList = null;
		}

		/// <summary>
		/// Gets the data table.
		/// </summary>
		public DataTable DataSource
		{
			get
			{
				if (_dataTable == null)
				{
					throw WasNotCalledException("CreateDataTableNamed");
				}

				return _dataTable;
			}
		}

		/// <summary>
		/// Creates a select grid datatable.
		/// </summary>
		/// <param name="tableName"></param>
		public TimePlotDataSourceBuilder CreateDataTableNamed(string tableName)
		{
			_dataTable = new DataTable(tableName);
			return this;
		}

		/// <summary>
		/// Associates each data point with this graph.
		/// </summary>
		/// <param name="graphID"></param>
		/// <returns></returns>
		public TimePlotDataSourceBuilder UsingGraphID(Guid graphID)
		{
			// An empty Guid is refused, so every row carries a real graph identifier.
			if (graphID == Guid.Empty)
			{
				throw new ArgumentNullException("graphID");
			}

			_graphID = graphID;
			return this;
		}

		/// <summary>
		/// Uses all metric data in the specified metric component to populate the datasource.
		/// </summary>
		/// <param name="metricData"></param>
		public TimePlotDataSourceBuilder UsingDataFrom(GraphTable metricData)
		{
			if (metricData == null)
			{
				throw new ArgumentNullException("metricData");
			}

			_metricData = metricData;
			return this;
		}

		/// <summary>
		/// Used to populate data tables when creating graphs for more than one scan.
		/// Uses all metric data in the specified metric component to populate the datasource.
		/// </summary>
		/// <param name="metricDataList"></param>
		public TimePlotDataSourceBuilder UsingDataFrom(List<GraphTable> metricDataList)
		{
			if (metricDataList == null)
			{
				throw new ArgumentNullException("metricDataList");
			}

			_metricDataList = metricDataList;
			return this;
		}

		/// <summary>
		/// Builds a data table for time plot graph.
		/// </summary>
		public TimePlotDataSourceBuilder Build()
		{
			if (_dataTable == null)
			{
				throw WasNotCalledException("CreateDataTableNamed");
			}

			if (_graphID == null)
			{
				throw WasNotCalledException("UsingGraphID");
			}

			// When both overloads of UsingDataFrom were called, the single table wins and the list
			// is ignored.
			if (_metricData == null && _metricDataList == null)
			{
				throw WasNotCalledException("UsingDataFrom");
			}

			AddDataTableColumns();

			if (_metricData != null)
			{
				AddDataTableRows();
			}
			else if (_metricDataList != null)
			{
				AddSingleScanDataTableRows();
			}

			return this;
		}

		/// <summary>
		/// Adds all necessary columns used by the data table.
		/// </summary>
		private void AddDataTableColumns()
		{
			// Column names must match the data members used by the bar series and error bar
			// builders, such as MeanValue and the four error columns.
			_dataTable.Columns.Add("GraphID", typeof(Guid));
			_dataTable.Columns.Add("SeriesName", typeof(string));
			_dataTable.Columns.Add("DaysElapsed", typeof(double));
			_dataTable.Columns.Add("HoursElapsed", typeof(double));
			_dataTable.Columns.Add("Scan", typeof(DateTime));
			_dataTable.Columns.Add("MedianValue", typeof(float));
			_dataTable.Columns.Add("MeanValue", typeof(float));
			_dataTable.Columns.Add("StandardDeviationPerImage", typeof(double));
			_dataTable.Columns.Add("StandardDeviationPerWell", typeof(double));
			_dataTable.Columns.Add("StandardErrorPerImage", typeof(double));
			_dataTable.Columns.Add("StandardErrorPerWell", typeof(double));
		}

		/// <summary>
		/// Adds all necessary rows used by the data table.
		/// </summary>
		private void AddDataTableRows()
		{
			foreach (DataRow dataPoint in _metricData.Select())
			{
				AddRow(_metricData, dataPoint);
			}
		}

		/// <summary>
		/// Adds all necessary rows used by the data table, used when building timeplot dataset for a single scan.
		/// </summary>
		private void AddSingleScanDataTableRows()
		{
			foreach (GraphTable dataPoint in _metricDataList)
			{
				foreach (DataRow row in dataPoint.Select())
				{
					AddRow(dataPoint, row);
				}
			}
		}

		/// <summary>
		/// Adds a single row to the table.
		/// </summary>
		/// <param name="metricData"></param>
		/// <param name="dataPoint"></param>
		private void AddRow(GraphTable metricData, DataRow dataPoint)
		{
			DataRow row = _dataTable.NewRow();

			// The unboxing casts need the source columns to hold float values exactly; a double or
			// DBNull there throws InvalidCastException.
			var medianValue = (float)dataPoint["MedianValue"];
			var meanValue = (float)dataPoint["MeanValue"];

			row["GraphID"] = _graphID;
			// The source table's name becomes the bar's argument and the key used for replicate
			// colour lookup.
			row["SeriesName"] = metricData.TableName;
			// Elapsed time is measured from the table's AbsoluteStart, not from its first scan.
			row["DaysElapsed"] = GraphTable.ToDays((DateTime)dataPoint["Scan"], metricData.AbsoluteStart);
			row["HoursElapsed"] = GraphTable.ToHours((DateTime)dataPoint["Scan"], metricData.AbsoluteStart);
			row["Scan"] = dataPoint["Scan"];

			// If either mean or median is NaN the values and error columns stay DBNull, so the row
			// keeps its time but draws no bar or error bar.
			if (!float.IsNaN(meanValue) && !float.IsNaN(medianValue))
			{
				row["MedianValue"] = medianValue;
				row["MeanValue"] = meanValue;
				row["StandardDeviationPerImage"] = dataPoint["StandardDeviationPerImage"];
				row["StandardDeviationPerWell"] = dataPoint["StandardDeviationPerWell"];
				row["StandardErrorPerImage"] = dataPoint["StandardErrorPerImage"];
				row["StandardErrorPerWell"] = dataPoint["StandardErrorPerWell"];
			}

			_dataTable.Rows.Add(row);
		}
	}
}
