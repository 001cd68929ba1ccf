/*
 * Reads rows of ScanVesselMetricTypes into MetricTypeState objects through the shared command of a
 * PreEntityFrameworkDataContext. GetMetricTypes picks either an unfiltered query or one limited to
 * IsDiagnostic = false, binds its parameter through the enum-keyed GetParameter overloads, and
 * maps each row with GetMetricType, which reads columns by position. The command belongs to the
 * context, so each call resets its text and parameters before running. MetricsTables gets its type
 * list through Context.MetricTypes.GetMetricTypes before it loads metrics.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Solletra.IncuCyte.Models.Data.PreEntityFramework
{
    public class MetricTypeTable : PreEntityFrameworkTable
    {
        /// <summary>
        /// Column order here fixes the ordinals GetMetricType reads, from 0 FixedRange to 6 Units.
        /// </summary>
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
        /// Same columns in the same order as the unfiltered query, so GetMetricType can map rows
        /// from either query.
        /// </summary>
        private const String SQL_SELECT_METRIC_TYPE_BY_IS_DIAGNOSTIC =
            "SELECT FixedRange, " +
            "IsDiagnostic, " +
            "MaxRangeValue, " +
            "MinRangeValue, " +
            "ScanVesselMetricTypeID, " +
            "Name, " +
            "Units " +
            "FROM ScanVesselMetricTypes " +
            "WHERE " +
            "IsDiagnostic = @IsDiagnostic ";

        private const String PARAM_IS_DIAGNOSTIC = "@IsDiagnostic";
        private const DbType TYPE_IS_DIAGNOSTIC = DbType.Boolean;
        private const String PARAM_FIXED_RANGE = "@FixedRange";
        private const DbType TYPE_FIXED_RANGE = DbType.Boolean;
        private const String PARAM_MIN_RANGE_VALUE = "@MinRangeValue";
        private const DbType TYPE_MIN_RANGE_VALUE = DbType.Single;
        private const String PARAM_MAX_RANGE_VALUE = "@MaxRangeValue";
        private const DbType TYPE_MAX_RANGE_VALUE = DbType.Single;
        private const String PARAM_METRIC_TYPE_ID = "@ScanVesselMetricTypeID";
        private const DbType TYPE_METRIC_TYPE_ID = DbType.Int32;
        private const String PARAM_NAME = "@Name";
        private const DbType TYPE_NAME = DbType.String;
        private const String PARAM_UNITS = "@Units";
        private const DbType TYPE_UNITS = DbType.String;

        /// <summary>
        /// Keys for GetParameter. Each member maps to one name and DbType pair declared above.
        /// </summary>
        private enum Parameters
        {
            FixedRange,
            IsDiagnotic,
            MaxRangeValue,
            MinRangeValue,
            MetricTypeID,
            Name,
            Units
        }

        /// <summary>
        /// Builds the parameter for the enum member and sets its value. Callers still add the
        /// returned parameter to command.Parameters themselves.
        /// </summary>
        private IDbDataParameter GetParameter(IDbCommand command, Parameters parameter, Object value)
        {
            var p = GetParameter(command, parameter);
            p.Value = value;
            return p;
        }

        /// <summary>
        /// Resolves the enum member to its name and DbType constants and passes them to the base
        /// overload. A value outside the listed members yields null.
        /// </summary>
        private IDbDataParameter GetParameter(IDbCommand command, Parameters parameter)
        {
            switch (parameter)
            {
                case Parameters.FixedRange: return GetParameter(command, PARAM_FIXED_RANGE, TYPE_FIXED_RANGE);
                case Parameters.IsDiagnotic: return GetParameter(command, PARAM_IS_DIAGNOSTIC, TYPE_IS_DIAGNOSTIC);
                case Parameters.MaxRangeValue: return GetParameter(command, PARAM_MAX_RANGE_VALUE, TYPE_MAX_RANGE_VALUE);
                case Parameters.MinRangeValue: return GetParameter(command, PARAM_MIN_RANGE_VALUE, TYPE_MIN_RANGE_VALUE);
                case Parameters.MetricTypeID: return GetParameter(command, PARAM_METRIC_TYPE_ID, TYPE_METRIC_TYPE_ID);
                case Parameters.Name: return GetParameter(command, PARAM_NAME, TYPE_NAME);
                case Parameters.Units: return GetParameter(command, PARAM_UNITS, TYPE_UNITS);
            }
            return null;
        }

        public MetricTypeTable(PreEntityFrameworkDataContext aContext)
            : base(aContext)
        {
        }

        /// <summary>
        /// None returns an empty list without running a query. NonDiagnostic swaps in the filtered
        /// query bound to false. Any other value runs the unfiltered query, which returns both
        /// diagnostic and non-diagnostic types.
        /// </summary>
        public List<Models.Domain.Metrics.MetricTypeState> GetMetricTypes(Models.Domain.Metrics.MetricsToReceive metricsToReceive)
        {
            if (metricsToReceive == Models.Domain.Metrics.MetricsToReceive.None)
            {
                return new List<Models.Domain.Metrics.MetricTypeState>();
            }

            var c = Context.Command;

            c.CommandText = SQL_SELECT_METRIC_TYPE;

            // The context's command is shared, so parameters left from an earlier query are
            // cleared before new ones are bound.
            c.Parameters.Clear();

            if (metricsToReceive == Models.Domain.Metrics.MetricsToReceive.NonDiagnostic)
            {
                c.CommandText = SQL_SELECT_METRIC_TYPE_BY_IS_DIAGNOSTIC;

                c.Parameters.Add(GetParameter(c, Parameters.IsDiagnotic, false));
            }

            var output = new List<Models.Domain.Metrics.MetricTypeState>();

            // Rows are added in the order the reader returns them. Neither query has an ORDER BY,
            // so no order is promised.
            using (var reader = c.ExecuteReader())
            {
                while (reader.Read())
                {
                    output.Add(GetMetricType(reader));
                }
            }

            return output;
        }

        /// <summary>
        /// Ordinals follow SQL_SELECT_METRIC_TYPE. Max and min range values are nullable: a NULL
        /// leaves the property at its default. Name and Units are read without a null check.
        /// </summary>
        private Models.Domain.Metrics.MetricTypeState GetMetricType(IDataReader reader)
        {
            var output = new Models.Domain.Metrics.MetricTypeState();

            output.FixedRange = reader.GetBoolean(0);
            output.Diagnostic = reader.GetBoolean(1);

            if (!reader.IsDBNull(2))
            {
                output.MaxRangeValue = reader.GetFloat(2);
            }

            if (!reader.IsDBNull(3))
            {
                output.MinRangeValue = reader.GetFloat(3);
            }

            output.ID = reader.GetInt32(4);
            output.Name = reader.GetString(5);
            output.Units = reader.GetString(6);

            return output;
        }
    }
}
