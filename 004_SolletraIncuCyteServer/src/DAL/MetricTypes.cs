/*
 * Resolves a metric type, identified by its name and units pair, to its ScanVesselMetricTypes row
 * ID, adding the row when none matches. Both queries run on a command the caller supplies, so the
 * connection, any transaction and disposal stay with the caller. Each step resets CommandText and
 * clears Parameters before use. A private enum selects among the parameter name and DbType
 * constants, and the GetParameter overloads turn that choice into a parameter built by
 * Database.GetParameter.
 */
using System;
using System.Data;
using Solletra.IncuCyte.Server.DomainModel;

namespace Solletra.IncuCyte.Server.DAL
{
    public static class MetricTypes
    {
        /// <summary>
        /// The lookup matches on both Name and Units, so the same name with different units counts
        /// as a separate type.
        /// </summary>
        const string SQL_SELECT_METRIC_TYPE_ID =
            "SELECT ScanVesselMetricTypeID FROM ScanVesselMetricTypes WHERE Name = @Name AND Units = @Units " ;
        /// <summary>
        /// Two statements run in one batch: the INSERT, then a SELECT of the identity generated in
        /// this scope, so ExecuteScalar returns the new row's ID.
        /// </summary>
        const string SQL_INSERT_METRIC_TYPE =
            "INSERT INTO ScanVesselMetricTypes ( Name, Units, IsDiagnostic, FixedRange, MinRangeValue, MaxRangeValue ) VALUES ( @Name, @Units, @IsDiagnostic, @FixedRange, @MinRangeValue, @MaxRangeValue ) " +
            "SELECT ScanVesselMetricTypeID FROM ScanVesselMetricTypes WHERE ScanVesselMetricTypeID = SCOPE_IDENTITY()";

        /// <summary>
        /// Keys for the parameter switch below; each member maps to one pair of name and DbType
        /// constants.
        /// </summary>
        private enum Parameters
        {
            FixedRange,
            IsDiagnotic,
            MaxRangeValue,
            MinRangeValue,
            Name,
            Units
        }
        const string PARAM_IS_DIAGNOSTIC = "@IsDiagnostic";
        const DbType TYPE_IS_DIAGNOSTIC = DbType.Boolean;
        const string PARAM_FIXED_RANGE = "@FixedRange";
        const DbType TYPE_FIXED_RANGE = DbType.Boolean;
        const string PARAM_MIN_RANGE_VALUE = "@MinRangeValue";
        const DbType TYPE_MIN_RANGE_VALUE = DbType.Single;
        const string PARAM_MAX_RANGE_VALUE = "@MaxRangeValue";
        const DbType TYPE_MAX_RANGE_VALUE = DbType.Single;
        const string PARAM_NAME = "@Name";
        const DbType TYPE_NAME = DbType.String;
        const string PARAM_UNITS = "@Units";
        const DbType TYPE_UNITS = DbType.String;

        #region ' Parameter Access Methods '
        /// <summary>
        /// Builds the parameter for the given key, then assigns its value.
        /// </summary>
        static IDbDataParameter GetParameter( IDbCommand command, MetricTypes.Parameters parameter, object value )
        {
            IDbDataParameter retval = GetParameter( command, parameter );
            retval.Value = value;
            return retval;
        }

        /// <summary>
        /// Every enum member has a case, so the null default is reached only for a value cast from
        /// outside the defined set.
        /// </summary>
        static IDbDataParameter GetParameter( IDbCommand command, MetricTypes.Parameters parameter )
        {
            switch ( parameter )
            {
                case MetricTypes.Parameters.FixedRange:
                    return Database.GetParameter( command, PARAM_FIXED_RANGE, TYPE_FIXED_RANGE );
                case MetricTypes.Parameters.IsDiagnotic:
                    return Database.GetParameter( command, PARAM_IS_DIAGNOSTIC, TYPE_IS_DIAGNOSTIC );
                case MetricTypes.Parameters.MaxRangeValue:
                    return Database.GetParameter( command, PARAM_MAX_RANGE_VALUE, TYPE_MAX_RANGE_VALUE );
                case MetricTypes.Parameters.MinRangeValue:
                    return Database.GetParameter( command, PARAM_MIN_RANGE_VALUE, TYPE_MIN_RANGE_VALUE );
                case MetricTypes.Parameters.Name:
                    return Database.GetParameter( command, PARAM_NAME, TYPE_NAME );
                case MetricTypes.Parameters.Units:
                    return Database.GetParameter( command, PARAM_UNITS, TYPE_UNITS );
                default:
                    return null;
            }
        }
        #endregion


        /// <summary>
        /// Get-or-create: looks the type up by name and units and, if no row comes back, inserts it
        /// and returns the new ID instead. The command's text and parameters are overwritten, so
        /// the caller cannot rely on what they held before the call.
        /// </summary>
        public static int GetMetricTypeID( MetricType metricType, IDbCommand command )
        {
            command.CommandText = SQL_SELECT_METRIC_TYPE_ID;
            command.Parameters.Clear();
            command.Parameters.Add( GetParameter( command, MetricTypes.Parameters.Name, metricType.Name ) );
            command.Parameters.Add( GetParameter( command, MetricTypes.Parameters.Units, metricType.Units ) );

            object retval = command.ExecuteScalar();

            // ExecuteScalar yields null when no row matches; DBNull is treated as missing as well.
            if ( retval != null && retval != DBNull.Value )
                return Convert.ToInt32( retval );
            else
                return InsertMetricType( metricType, command );
        }

        static int InsertMetricType( MetricType metricType, IDbCommand command )
        {
            command.CommandText = SQL_INSERT_METRIC_TYPE;
            command.Parameters.Clear();
            command.Parameters.Add( GetParameter( command, MetricTypes.Parameters.Name, metricType.Name ) );
            command.Parameters.Add( GetParameter( command, MetricTypes.Parameters.Units, metricType.Units ) );
            command.Parameters.Add( GetParameter( command, MetricTypes.Parameters.IsDiagnotic, metricType.IsDiagnostic ) );
            command.Parameters.Add( GetParameter( command, MetricTypes.Parameters.FixedRange, metricType.FixedRange ) );
            
            // NaN range bounds are stored as 0. This writes back into the caller's MetricType, so
            // after the call its MinRangeValue and MaxRangeValue read 0 instead of NaN.
            if ( Single.IsNaN( metricType.MinRangeValue ) )
                metricType.MinRangeValue = 0;
            
            if ( Single.IsNaN( metricType.MaxRangeValue ) )
                metricType.MaxRangeValue = 0;

            command.Parameters.Add( GetParameter( command, MetricTypes.Parameters.MinRangeValue, metricType.MinRangeValue ) );
            command.Parameters.Add( GetParameter( command, MetricTypes.Parameters.MaxRangeValue, metricType.MaxRangeValue ) );

            // The result comes from the trailing SELECT in the batch: the identity of the row just
            // inserted.
            object retval = command.ExecuteScalar();
            return Convert.ToInt32( retval );

        }

    }
}
