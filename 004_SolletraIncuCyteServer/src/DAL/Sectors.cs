/*
 * Writes and reads sector coordinates (column and row) for scan metrics, scan patterns and vessel
 * types. Every public method works on a command the caller passes in and resets its CommandText
 * and Parameters, so the methods can share one connection and any transaction set on it. The
 * insert methods run one ExecuteNonQuery per value or per sector; the lookup reads rows into a new
 * list. Parameter names and DbTypes come from constants selected by a private enum. The scan
 * pattern and vessel type IDs are the exception and are built inline.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solletra.IncuCyte.Server.DomainModel;

namespace Solletra.IncuCyte.Server.DAL
{
    public static class Sectors
    {
        /// <summary>
        /// Each call inserts a single value for one metric at one column and row, tagged with the
        /// caller's ValueIndex.
        /// </summary>
        const string SQL_INSERT_METRIC_SECTOR =
            "INSERT INTO ScanVesselMetricSwells ( ScanVesselMetricID, SwellColumn, SwellRow, ValueIndex, Value ) VALUES ( @MetricID, @SwellColumn, @SwellRow, @ValueIndex, @Value ) ";

        private enum Parameters
        {
            MetricID,
            SwellColumn,
            SwellRow,
            ValueIndex,
            Value
        }
        /// <summary>
        /// Column, row and value index are sent as DbType.Byte, so each is expected to fit in 0 to
        /// 255.
        /// </summary>
        const string PARAM_SECTOR_COLUMN = "@SwellColumn";
        const DbType TYPE_SECTOR_COLUMN = DbType.Byte;
        const string PARAM_SECTOR_ROW = "@SwellRow";
        const DbType TYPE_SECTOR_ROW = DbType.Byte;
        const string PARAM_METRIC_ID = "@MetricID";
        const DbType TYPE_METRIC_ID = DbType.Int32;
        const string PARAM_VALUE_INDEX = "@ValueIndex";
        const DbType TYPE_VALUE_INDEX = DbType.Byte;
        const string PARAM_VALUE = "@Value";
        const DbType TYPE_VALUE = DbType.Single;

        #region ' Parameter Access Methods '
        static IDbDataParameter GetParameter( IDbCommand command, Sectors.Parameters parameter, object value )
        {
            IDbDataParameter retval = GetParameter( command, parameter );
            retval.Value = value;
            return retval;
        }

        /// <summary>
        /// As in the other DAL classes, null is returned only for a value outside the enum's
        /// members.
        /// </summary>
        static IDbDataParameter GetParameter( IDbCommand command, Sectors.Parameters parameter )
        {
            switch ( parameter )
            {
                case Sectors.Parameters.MetricID:
                    return Database.GetParameter( command, PARAM_METRIC_ID, TYPE_METRIC_ID );
                case Sectors.Parameters.SwellColumn:
                    return Database.GetParameter( command, PARAM_SECTOR_COLUMN, TYPE_SECTOR_COLUMN );
                case Sectors.Parameters.SwellRow:
                    return Database.GetParameter( command, PARAM_SECTOR_ROW, TYPE_SECTOR_ROW );
                case Sectors.Parameters.Value:
                    return Database.GetParameter( command, PARAM_VALUE, TYPE_VALUE );
                case Sectors.Parameters.ValueIndex:
                    return Database.GetParameter( command, PARAM_VALUE_INDEX, TYPE_VALUE_INDEX );
                default:
                    return null;
            }
        }
        #endregion

        /// <summary>
        /// Runs once per stored value; the caller's command is retargeted to this insert, and its
        /// earlier text and parameters are discarded.
        /// </summary>
        public static void InsertMetricSector( int metricID, Sector sector, int valueIndex, float value, IDbCommand command )
        {
            command.CommandText = SQL_INSERT_METRIC_SECTOR;
            command.Parameters.Clear();
            command.Parameters.Add( GetParameter( command, Sectors.Parameters.MetricID, metricID ) );
            command.Parameters.Add( GetParameter( command, Sectors.Parameters.SwellColumn, sector.Column ) );
            command.Parameters.Add( GetParameter( command, Sectors.Parameters.SwellRow, sector.Row ) );
            command.Parameters.Add( GetParameter( command, Sectors.Parameters.ValueIndex, valueIndex ) );
            command.Parameters.Add( GetParameter( command, Sectors.Parameters.Value, value ) );

            command.ExecuteNonQuery();

        }

        const string SQL_INSERT_SCAN_PATTERN_SECTOR =
            "INSERT INTO ScanPatternSwells ( ScanPatternID, SwellColumn, SwellRow ) VALUES ( @ScanPatternID, @SwellColumn, @SwellRow ) ";
        const string SQL_SELECT_VESSEL_TYPE_VALID_SECTORS =
            "SELECT DISTINCT SwellColumn, SwellRow FROM VesselTypeValidSwells WHERE VesselTypeID = @VesselTypeID ";

        /// <summary>
        /// Writes one row per sector of the pattern, keyed by its ScanPatternID, on the caller's command.
        /// </summary>
        public static void InsertScanPatternSectors( ScanPattern scanPattern, IDbCommand command )
        {
            // Text and parameters are reset for every sector, because the command may hold another
            // statement. An empty Sectors collection writes nothing.
            foreach ( Sector sector in scanPattern.Sectors )
            {
                command.CommandText = SQL_INSERT_SCAN_PATTERN_SECTOR;
                command.Parameters.Clear();
                // The pattern ID has no enum entry, so its parameter is created here with an
                // explicit name and the Int32 type.
                IDbDataParameter parameter = Database.GetParameter( command, "@ScanPatternID", DbType.Int32 );
                parameter.Value = scanPattern.ScanPatternID;
                command.Parameters.Add( parameter );
                command.Parameters.Add( GetParameter( command, Sectors.Parameters.SwellColumn, sector.Column ) );
                command.Parameters.Add( GetParameter( command, Sectors.Parameters.SwellRow, sector.Row ) );
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The sectors a vessel type may be scanned at, whatever the magnification.
        /// </summary>
        public static List<Sector> GetVesselTypeValidSectors( int vesselTypeID, IDbCommand command )
        {
            // A new list is created on each call; it comes back empty when the vessel type has no
            // rows.
            List<Sector> sectors = new List<Sector>();
            command.CommandText = SQL_SELECT_VESSEL_TYPE_VALID_SECTORS;
            command.Parameters.Clear();
            IDbDataParameter parameter = Database.GetParameter( command, "@VesselTypeID", DbType.Int32 );
            parameter.Value = vesselTypeID;
            command.Parameters.Add( parameter );
            using ( IDataReader reader = command.ExecuteReader() )
            {
                // Values pass through Convert.ToByte, so a stored column or row outside 0 to 255
                // throws OverflowException. DISTINCT in the query means each column and row pair
                // is added only once.
                while ( reader.Read() )
                    sectors.Add( new Sector( Convert.ToByte( reader.GetValue( 0 ) ), Convert.ToByte( reader.GetValue( 1 ) ) ) );
            }
            return sectors;
        }

    }
}
