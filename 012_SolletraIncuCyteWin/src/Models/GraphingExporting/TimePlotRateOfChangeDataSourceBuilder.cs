using System;
using System.Data;

using Solletra.IncuCyte.Client.Models.GraphingExporting;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
    /// <summary>
    /// Sets up the data source to be used by the rate of change time plot series.
    /// </summary>
    public class TimePlotRateOfChangeDataSourceBuilder : GraphBuilderBase
    {
        #region Fields

        /// <summary>
        /// Temporary storage of the built data source for the time plot series.
        /// <remarks>
        /// This temporary storage ensures that the builder can be reused for other time plot series.
        /// </remarks>
        /// </summary>
        private DataTable _dataTable;

        /// <summary>
        /// ID of the time plot graph.
        /// </summary>
        private Guid? _graphID;

        /// <summary>
        /// Metric data collection containing metadata for the plot.
        /// </summary>
        private GraphTable _metricData;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TimePlotRateOfChangeDataSourceBuilder"/> class.
        /// </summary>
        public TimePlotRateOfChangeDataSourceBuilder()
        {
            _dataTable = null;
            _metricData = null;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the data source for the time plot series.
        /// </summary>
        public DataTable DataSource => _dataTable;

        #endregion

        #region Functions

        /// <summary>
        /// Sets the name of the table to build for the data source.
        /// </summary>
        /// <param name="tableName">Name of the table to build.</param>
        public TimePlotRateOfChangeDataSourceBuilder CreateDataTableNamed(string tableName)
        {
            // Each call starts a new table, so a reused builder does not add rows to the table of
            // an earlier series.
            _dataTable = new DataTable(tableName);

            return this;
        }

        /// <summary>
        /// Sets the time plot graph ID to be stored with the data source.
        /// </summary>
        /// <param name="graphID">ID to be stored.</param>
        public TimePlotRateOfChangeDataSourceBuilder UsingGraphID(Guid graphID)
        {
            // Guid.Empty is rejected like a null. If this is never called, GraphID is left as
            // DBNull in every row.
            if (graphID == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(graphID));
            }

            _graphID = graphID;

            return this;
        }

        /// <summary>
        /// Sets the metric data collection to be used to build data source.
        /// </summary>
        /// <param name="metricData">Metric data collection to be used.</param>
        public TimePlotRateOfChangeDataSourceBuilder UsingDataFrom(GraphTable metricData)
        {
            if (metricData == null)
            {
                throw new ArgumentNullException(nameof(metricData));
            }

            _metricData = metricData;

            return this;
        }

        /// <summary>
        /// The main method that builds up the graph based on the viewmodel.
        /// </summary>
        public TimePlotRateOfChangeDataSourceBuilder Build()
        {
            if (_dataTable == null)
            {
                throw WasNotCalledException(nameof(CreateDataTableNamed));
            }

            if (_metricData == null)
            {
                throw WasNotCalledException(nameof(UsingDataFrom));
            }

            // Columns are added before rows, as DataRow fields can only be set for columns that
            // exist.
            AddDataTableColumns();
            AddDataTableRows();

            return this;
        }

        /// <summary>
        /// Adds the required columns to the data table.
        /// </summary>
        private void AddDataTableColumns()
        {
            // Column names must match the argument and data-member names the chart series bind to.
            _dataTable.Columns.Add("GraphID", typeof (Guid));
            _dataTable.Columns.Add("DaysElapsed", typeof (double));
            _dataTable.Columns.Add("HoursElapsed", typeof (double));
            _dataTable.Columns.Add("Scan", typeof (DateTime));
            _dataTable.Columns.Add("RateOfChange", typeof(float));
        }

        /// <summary>
        /// Adds the rows to the data table.
        /// </summary>
        /// <remarks>
        /// This method involves formatting the <see cref="GraphTable"/>
        /// rows to be presented in the chart so do not do any actual cropping
        /// of the data set itself.
        /// </remarks>
        private void AddDataTableRows()
        {
            foreach (DataRow dataPoint in _metricData.Select())
            {
                AddRow(_metricData, dataPoint);
            }
        }
        /// <summary>
        /// Adds a row to the data table.
        /// </summary>
        /// <param name="metricData">The collection of time plot metric data.</param>
        /// <param name="dataPoint">A row containing data.</param>
        private void AddRow(GraphTable metricData, DataRow dataPoint)
        {
            DataRow row = _dataTable.NewRow();
            // A Guid? with no value stored here gives DBNull in the row.
            row["GraphID"] = (object)_graphID ?? DBNull.Value;

            DateTime? scan = dataPoint.Field<DateTime?>("Scan");
            float? value = dataPoint.Field<float?>("Value");

            // A row with no scan time is still added, with DBNull in all three time columns.
            if (scan.HasValue)
            {
                // Elapsed time is taken from the table's AbsoluteStart, so a scan at that start
                // gives 0 days and 0 hours.
                row["DaysElapsed"] = GraphTable.ToDays(scan.Value, metricData.AbsoluteStart);
                row["HoursElapsed"] = GraphTable.ToHours(scan.Value, metricData.AbsoluteStart);
                row["Scan"] = scan;
            }

            // A missing value leaves RateOfChange as DBNull instead of 0, so no false point is
            // plotted.
            if (value.HasValue)
            {
                row["RateOfChange"] = value;
            }

            _dataTable.Rows.Add(row);
        }

        #endregion
    }
}
