/*
 * Answers two read-only questions about the Scans table: which scan time follows a given one, and
 * how many scan times fall inside a range. Each method opens and disposes its own connection and
 * command, unlike the DAL helpers that take a caller's command. Parameters are built through an
 * enum-keyed switch over name and DbType constants, then given their value.
 */
using System;
using System.Data;

namespace Solletra.IncuCyte.Server.DAL
{
    public static class Scans
    {
        /// <summary>
        /// The comparison is strictly greater, so passing an existing scan time yields the one
        /// after it; MIN over no rows gives NULL.
        /// </summary>
        const string SQL_SELECT_NEXT_SCAN_DATE_TIME =
            "SELECT MIN(ScanDateTime) FROM Scans WHERE ScanDateTime > @ScanDateTime";
        /// <summary>
        /// BETWEEN includes both ends: with scans at 10:00, 11:00 and 12:00, the range 10:00 to
        /// 11:00 counts 2.
        /// </summary>
        const string SQL_SELECT_SCAN_DATE_TIME_COUNT_BETWEEN =
            "SELECT COUNT(ScanDateTime) FROM Scans WHERE ScanDateTime BETWEEN @ScanDateTime AND @ScanDateTime2";

        private enum Parameters
        {
            ScanDateTime,
            ScanDateTime2
        }
        const string PARAM_SCAN_DATE_TIME = "@ScanDateTime";
        const DbType TYPE_SCAN_DATE_TIME = DbType.DateTime;
        const string PARAM_SCAN_DATE_TIME_2 = "@ScanDateTime2";
        const DbType TYPE_SCAN_DATE_TIME_2 = DbType.DateTime;

        #region ' Parameter Access Methods '
        static IDbDataParameter GetParameter( IDbCommand command, Scans.Parameters parameter, object value )
        {
            IDbDataParameter retval = GetParameter( command, parameter );
            retval.Value = value;
            return retval;
        }

        /// <summary>
        /// Null is returned only for a value outside the two enum members.
        /// </summary>
        static IDbDataParameter GetParameter( IDbCommand command, Scans.Parameters parameter )
        {
            switch ( parameter )
            {
                case Scans.Parameters.ScanDateTime:
                    return Database.GetParameter( command, PARAM_SCAN_DATE_TIME, TYPE_SCAN_DATE_TIME );
                case Scans.Parameters.ScanDateTime2:
                    return Database.GetParameter( command, PARAM_SCAN_DATE_TIME_2, TYPE_SCAN_DATE_TIME_2 );
                default:
                    return null;
            }
        }
        #endregion

        /// <summary>
        /// DateTime.MinValue marks that no later scan exists, so callers must test for it before
        /// using the result.
        /// </summary>
        public static DateTime GetNextScanDateTime( DateTime scanDateTime )
        {
            using ( IDbConnection connection = Database.GetOpenConnection() )
            {
                using ( IDbCommand command = Database.GetCommand( SQL_SELECT_NEXT_SCAN_DATE_TIME, connection ) )
                {
                    command.Parameters.Add( GetParameter( command, Scans.Parameters.ScanDateTime, scanDateTime ) );
                    object retval = command.ExecuteScalar();

                    if ( retval == DBNull.Value )
                        return DateTime.MinValue;

                    return (DateTime)retval;
                }
            }
        }

        public static int GetScansCountBetween( DateTime scanDateTime1, DateTime scanDateTime2 )
        {
            using ( IDbConnection connection = Database.GetOpenConnection() )
            {
                using ( IDbCommand command = Database.GetCommand( SQL_SELECT_SCAN_DATE_TIME_COUNT_BETWEEN, connection ) )
                {
                    command.Parameters.Add( GetParameter( command, Scans.Parameters.ScanDateTime, scanDateTime1 ) );
                    command.Parameters.Add( GetParameter( command, Scans.Parameters.ScanDateTime2, scanDateTime2 ) );
                    object retval = command.ExecuteScalar();
                    
                    if ( retval == DBNull.Value )
                        return 0;

                    // The unboxing cast needs the provider to return the count as a 32-bit
                    // integer; any other numeric type throws InvalidCastException.
                    return (int)retval;
                }
            }
        }

    }
}
