/*
 * Loads a vessel's stored scan metrics and their per-well values, optionally leaving out metrics
 * whose type is diagnostic. Both GetMetrics overloads first load the metric types and index them
 * by ID. They then read the vessel's metric header rows into a Hashtable keyed by metric ID; one
 * overload also matches a scan time. Only after that reader closes do they run one swell query per
 * metric through GetMetricDataSet. Every query reuses the context's single command, so each one
 * overwrites CommandText and clears Parameters first. Metrics whose data set ends up with no
 * values are dropped from the result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.PreEntityFramework
{
    /// <summary>
    /// Holds no state of its own. All queries go through Context.Command and Context.MetricTypes.
    /// </summary>
    public class MetricsTables : PreEntityFrameworkTable
    {
        private const String SQL_SELECT_METRIC_TYPE =
            "SELECT FixedRange, " +
            "IsDiagnostic, " +
            "MaxRangeValue, " +
            "MinRangeValue, " +
            "ScanVesselMetricTypeID, " +
            "Name, " +
            "Units " +
            "FROM ScanVesselMetricTypes ";
        /// <summary>
        /// Column order fixes the ordinals read in GetMetrics: 0 metric ID, 1 type ID, 2 scan time,
        /// 3 metric time.
        /// </summary>
        private const String SQL_SELECT_METRIC_BY_VESSEL_ID_SCAN_DATE_TIME =
            "SELECT ScanVesselMetricID, " +
            "ScanVesselMetricTypeID, " +
            "ScanDateTime, " +
            "ScanVesselMetricDateTime " +
            "FROM ScanVesselMetrics " +
            "WHERE " +
            " VesselID = @VesselID AND " +
            "ScanDateTime = @ScanDateTime ";
        /// <summary>
        /// Filters by joining to the type table with IsDiagnostic in the ON clause. For an inner
        /// join this keeps only rows whose type matches, as a WHERE filter would. The columns keep
        /// the order of the unfiltered query.
        /// </summary>
        private const String SQL_SELECT_METRIC_BY_VESSEL_ID_SCAN_DATE_TIME_IS_DIAGNOSTIC =
            "SELECT ScanVesselMetricID, " +
            "ScanVesselMetrics.ScanVesselMetricTypeID, " +
            "ScanDateTime, " +
            "ScanVesselMetricDateTime " +
            "FROM ScanVesselMetrics INNER JOIN ScanVesselMetricTypes " +
            "ON VesselID = @VesselID AND " +
            "ScanDateTime = @ScanDateTime AND " +
            "ScanVesselMetrics.ScanVesselMetricTypeID = ScanVesselMetricTypes.ScanVesselMetricTypeID AND " +
            "ScanVesselMetricTypes.IsDiagnostic = @IsDiagnostic ";
        /// <summary>
        /// Sorting by row, then column, then value index fixes the order in which UpdateValue
        /// receives values.
        /// </summary>
        private const String SQL_SELECT_METRIC_SWELLS =
            "SELECT Value, " +
            "ValueIndex, " +
            "SwellColumn, " +
            "SwellRow " +
            "FROM ScanVesselMetricSwells " +
            "WHERE ScanVesselMetricID = @ScanVesselMetricID " +
            "ORDER BY SwellRow, SwellColumn, ValueIndex ";
        /// <summary>
        /// Like the scan-time query, but returns metrics from every scan of the vessel.
        /// </summary>
        private const String SQL_SELECT_METRIC_BY_VESSEL_ID =
            "SELECT ScanVesselMetricID, " +
            "ScanVesselMetricTypeID, " +
            "ScanDateTime, " +
            "ScanVesselMetricDateTime " +
            "FROM ScanVesselMetrics " +
            "WHERE " +
            " VesselID = @VesselID ";
        /// <summary>
        /// Non-diagnostic counterpart of the all-scans query, with the same column order.
        /// </summary>
        private const String SQL_SELECT_METRIC_BY_VESSEL_ID_IS_DIAGNOSTIC =
            "SELECT ScanVesselMetricID, " +
            "ScanVesselMetrics.ScanVesselMetricTypeID, " +
            "ScanDateTime, " +
            "ScanVesselMetricDateTime " +
            "FROM ScanVesselMetrics INNER JOIN ScanVesselMetricTypes " +
            "ON VesselID = @VesselID AND " +
            "ScanVesselMetrics.ScanVesselMetricTypeID = ScanVesselMetricTypes.ScanVesselMetricTypeID AND " +
            "ScanVesselMetricTypes.IsDiagnostic = @IsDiagnostic ";

        private const String PARAM_METRIC_DATE_TIME = "@ScanVesselMetricDateTime";
        private const DbType TYPE_METRIC_DATE_TIME = DbType.DateTime;
        private const String PARAM_METRIC_TYPE_ID = "@ScanVesselMetricTypeID";
        private const DbType TYPE_METRIC_TYPE_ID = DbType.Int32;
        private const String PARAM_METRIC_ID = "@ScanVesselMetricID";
        private const DbType TYPE_METRIC_ID = DbType.Int32;
        private const String PARAM_SCAN_DATE_TIME = "@ScanDateTime";
        private const DbType TYPE_SCAN_DATE_TIME = DbType.DateTime;
        private const String PARAM_VESSEL_ID = "@VesselID";
        private const DbType TYPE_VESSEL_ID = DbType.Int32;
        private const String PARAM_NEW_VESSEL_ID = "@NewVesselID";
        private const String PARAM_IS_DIAGNOSTIC = "@IsDiagnostic";
        private const DbType TYPE_IS_DIAGNOSTIC = DbType.Boolean;
        private const String PARAM_TO_STRING = "@ToString";
        private const DbType TYPE_TO_STRING = DbType.AnsiString;
        /// <summary>
        /// Size passed with the ToString parameter. No other parameter here carries a size.
        /// </summary>
        private const Int32 SIZE_TO_STRING = 6000;

        /// <summary>
        /// Keys for GetParameter. NewVesselID reuses the VesselID DbType under its own name.
        /// </summary>
        private enum Parameters
        {
            MetricDateTime,
            MetricID,
            MetricTypeID,
            NewVesselID,
            ScanDateTime,
            VesselID,
            IsDiagnostic,
            ToString
        }

        public MetricsTables(PreEntityFrameworkDataContext aContext)
            : base(aContext)
        {
        }

        private IDbDataParameter GetParameter(IDbCommand command, Parameters parameter, Object value)
        {
            var p = GetParameter(command, parameter);
            p.Value = value;
            return p;
        }

        /// <summary>
        /// Maps each member to its name and DbType, plus the size for ToString. Any other value
        /// yields null.
        /// </summary>
        private IDbDataParameter GetParameter(IDbCommand command, Parameters parameter)
        {
            switch (parameter)
            {
                case Parameters.MetricDateTime: return GetParameter(command, PARAM_METRIC_DATE_TIME, TYPE_METRIC_DATE_TIME);
                case Parameters.MetricID: return GetParameter(command, PARAM_METRIC_ID, TYPE_METRIC_ID);
                case Parameters.MetricTypeID: return GetParameter(command, PARAM_METRIC_TYPE_ID, TYPE_METRIC_TYPE_ID);
                case Parameters.ScanDateTime: return GetParameter(command, PARAM_SCAN_DATE_TIME, TYPE_SCAN_DATE_TIME);
                case Parameters.VesselID: return GetParameter(command, PARAM_VESSEL_ID, TYPE_VESSEL_ID);
                case Parameters.NewVesselID: return GetParameter(command, PARAM_NEW_VESSEL_ID, TYPE_VESSEL_ID);
                case Parameters.IsDiagnostic: return GetParameter(command, PARAM_IS_DIAGNOSTIC, TYPE_IS_DIAGNOSTIC);
                case Parameters.ToString: return GetParameter(command, PARAM_TO_STRING, TYPE_TO_STRING, SIZE_TO_STRING);
            }
            return null;
        }

        /// <summary>
        /// Returns one vessel's metrics from the scan taken at dt. When includeDiagnosticMetrics is
        /// false, both the type lookup and the metric query are limited to non-diagnostic types, so
        /// each row's type is among those loaded.
        /// </summary>
        public List<Models.Domain.Metrics.Gen1ServerMetric> GetMetrics(DateTime dt, Int32 vesselID
            , Boolean includeDiagnosticMetrics)
        {
            var c = Context.Command;

            var metricsToReceive =
                includeDiagnosticMetrics ? Models.Domain.Metrics.MetricsToReceive.All : Models.Domain.Metrics.MetricsToReceive.NonDiagnostic;

            var pta = Context.MetricTypes;

            var types = pta.GetMetricTypes(metricsToReceive);
            // Hashtable.Add throws on a repeated key, so the type list must hold each ID only
            // once.
            var typesHashTable = new Hashtable();

            foreach (var type in types)
            {
                typesHashTable.Add(type.ID, type);
            }

            var metricHashTable = new Hashtable();

            // metricsToReceive can only be All or NonDiagnostic here, so one of the two branches
            // always sets the query.
            switch (metricsToReceive)
            {
                case Models.Domain.Metrics.MetricsToReceive.All:

                    c.CommandText = SQL_SELECT_METRIC_BY_VESSEL_ID_SCAN_DATE_TIME;

                    c.Parameters.Clear();

                    c.Parameters.Add(GetParameter(c, Parameters.ScanDateTime, dt));
                    c.Parameters.Add(GetParameter(c, Parameters.VesselID, vesselID));

                    break;

                case Models.Domain.Metrics.MetricsToReceive.NonDiagnostic:

                    c.CommandText = SQL_SELECT_METRIC_BY_VESSEL_ID_SCAN_DATE_TIME_IS_DIAGNOSTIC;

                    c.Parameters.Clear();

                    c.Parameters.Add(GetParameter(c, Parameters.ScanDateTime, dt));
                    c.Parameters.Add(GetParameter(c, Parameters.VesselID, vesselID));
                    c.Parameters.Add(GetParameter(c, Parameters.IsDiagnostic, false));

                    break;
            }

            // Headers are collected before any swell query because GetMetricDataSet reuses the
            // same command. It therefore runs only after this reader has been disposed.
            using (var reader = c.ExecuteReader())
            {
                var typeID = 0;
                var metricID = 0;

                while (reader.Read())
                {
                    var metric = new Models.Domain.Metrics.Gen1ServerMetric();

                    metricID = reader.GetInt32(0);
                    typeID = reader.GetInt32(1);

                    metric.ScanDateTime = DateTimeExtensions.EnsureLocal(reader.GetDateTime(2));
                    metric.DateTime = DateTimeExtensions.EnsureLocal(reader.GetDateTime(3));

                    // A typeID that is not among the loaded types finds no entry, and the
                    // Hashtable indexer returns null for a missing key.
                    metric.MetricType = (Models.Domain.Metrics.MetricTypeState) typesHashTable[typeID];

                    // A metric ID that appears twice makes Hashtable.Add throw.
                    metricHashTable.Add(metricID, metric);
                }
            }

            var serverMetrics = new List<Models.Domain.Metrics.Gen1ServerMetric>();

            // Hashtable enumeration order is unspecified, so the returned list is not in query
            // order.
            foreach (var metricID in metricHashTable.Keys)
            {
                var metric = (Models.Domain.Metrics.Gen1ServerMetric)metricHashTable[metricID];

                metric.MetricDataSet = GetMetricDataSet((Int32)metricID);

                // Metrics with no swell rows are left out. For example, three headers where one
                // has no values return two metrics.
                if (metric.MetricDataSet.Values.Any())
                {
                    serverMetrics.Add(metric);
                }
            }

            return serverMetrics;
        }

        /// <summary>
        /// Same flow as the scan-time overload but without the ScanDateTime filter, so it covers
        /// every scan of the vessel.
        /// </summary>
        public List<Models.Domain.Metrics.Gen1ServerMetric> GetMetrics(Int32 vesselID
            , Boolean includeDiagnosticMetrics)
        {
            var c = Context.Command;

            var metricsToReceive =
                includeDiagnosticMetrics ? Models.Domain.Metrics.MetricsToReceive.All : Models.Domain.Metrics.MetricsToReceive.NonDiagnostic;

            var pta = Context.MetricTypes;

            var types = pta.GetMetricTypes(metricsToReceive);
            var typesHashTable = new Hashtable();

            foreach (var type in types)
            {
                typesHashTable.Add(type.ID, type);
            }

            var metricHashTable = new Hashtable();

            switch (metricsToReceive)
            {
                case Models.Domain.Metrics.MetricsToReceive.All:

                    c.CommandText = SQL_SELECT_METRIC_BY_VESSEL_ID;

                    c.Parameters.Clear();

                    c.Parameters.Add(GetParameter(c, Parameters.VesselID, vesselID));

                    break;

                case Models.Domain.Metrics.MetricsToReceive.NonDiagnostic:

                    c.CommandText = SQL_SELECT_METRIC_BY_VESSEL_ID_IS_DIAGNOSTIC;

                    c.Parameters.Clear();

                    c.Parameters.Add(GetParameter(c, Parameters.VesselID, vesselID));
                    c.Parameters.Add(GetParameter(c, Parameters.IsDiagnostic, false));

                    break;
            }

            using (var reader = c.ExecuteReader())
            {
                var typeID = 0;
                var metricID = 0;

                while (reader.Read())
                {
                    var metric = new Models.Domain.Metrics.Gen1ServerMetric();

                    metricID = reader.GetInt32(0);
                    typeID = reader.GetInt32(1);

                    // Applies the same EnsureLocal conversion as the other overload, here called
                    // as an extension method.
                    metric.ScanDateTime = reader.GetDateTime(2).EnsureLocal();
                    metric.DateTime = reader.GetDateTime(3).EnsureLocal();

                    metric.MetricType = (Models.Domain.Metrics.MetricTypeState)typesHashTable[typeID];

                    metricHashTable.Add(metricID, metric);
                }
            }

            var serverMetrics = new List<Models.Domain.Metrics.Gen1ServerMetric>();

            // Runs one swell query per metric, only after the header reader has been disposed.
            foreach (var metricID in metricHashTable.Keys)
            {
                var metric = (Models.Domain.Metrics.Gen1ServerMetric)metricHashTable[metricID];

                metric.MetricDataSet = GetMetricDataSet((Int32)metricID);

                if (metric.MetricDataSet.Values.Any())
                {
                    serverMetrics.Add(metric);
                }
            }

            return serverMetrics;
        }

        /// <summary>
        /// Runs the swell query for one metric. Each row becomes a MetricSwell holding the value, a
        /// site built from ValueIndex, and a zero-based well built from column and row.
        /// </summary>
        private Models.Domain.Metrics.Gen1ServerMetricDataSet GetMetricDataSet(Int32 metricID)
        {
            var c = Context.Command;

            c.CommandText = SQL_SELECT_METRIC_SWELLS;

            c.Parameters.Clear();

            c.Parameters.Add(GetParameter(c, Parameters.MetricID, metricID));

            var values = new List<MetricSwell>();

            using (var reader = c.ExecuteReader())
            {
                while (reader.Read())
                {
                    var value = new MetricSwell();

                    value.Val = reader.GetFloat(0);
                    // Convert.ToInt32 on the raw value accepts whatever integer width ValueIndex
                    // is stored in.
                    value.Site = new Models.Domain.Vessels.SwellSiteState(Convert.ToInt32(reader.GetValue(1)));
                    // GetByte requires SwellColumn and SwellRow to read as bytes.
                    value.Swell = new Models.Domain.Vessels.SwellState
                    {
                        ColumnZeroBased = reader.GetByte(2),
                        RowZeroBased = reader.GetByte(3)
                    };

                    values.Add(value);
                }
            }

            return GetMetricDataSet(values);
        }

        /// <summary>
        /// Sizes the data set from the rows, then writes every value. Wells are made distinct by
        /// SwellState equality, and the site count is one above the highest zero-based site. With
        /// sites 0, 1 and 2 the count is 3. An empty list gives no wells and 0 sites.
        /// </summary>
        private Models.Domain.Metrics.Gen1ServerMetricDataSet GetMetricDataSet(List<MetricSwell> metricSwells)
        {
            var swells = metricSwells.Select(m => m.Swell).Distinct();
            var sites = 0;

            if (metricSwells.Any())
            {
                sites = metricSwells.Select(m => m.Site.ValueZeroBased).Max() + 1;
            }

            var output = new Models.Domain.Metrics.Gen1ServerMetricDataSet(swells, sites);

            foreach (var ms in metricSwells)
            {
                output.UpdateValue(ms.Swell, ms.Site, ms.Val);
            }

            return output;
        }

        /// <summary>
        /// Private holder that carries one swell row from the reader to the data set builder.
        /// </summary>
        private struct MetricSwell
        {
            public Models.Domain.Vessels.SwellState Swell;
            public Models.Domain.Vessels.SwellSiteState Site;
            public float Val;
        }
    }
}
