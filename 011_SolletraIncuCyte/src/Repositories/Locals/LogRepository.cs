/*
 * Reads and writes system log entries through MainEntityDB. Writes go through AddShortUniqueEntry,
 * which cleans and truncates the text and reuses any LogShortUniqueEntries row with the same text,
 * or through AddLongEntry, which stores diagnostic text untruncated in a LogLongEntry. Reads build
 * a newest-first query, optionally filter it by source and error type, cap the row count, and then
 * DoConversion turns each row into a model LogEntry. Each add calls SubmitChanges and returns the
 * generated LogEntryID, while the two update methods only change the tracked entity and do not
 * call SubmitChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Devices.Logs.System;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using LogEntry = Solletra.IncuCyte.Models.Devices.Logs.System.LogEntry;

namespace Solletra.IncuCyte.Repositories.Locals
{
    public class LogRepository : LocalRepository
    {
        public LogRepository( LocalRepositorySet aRepository )
            : base( aRepository )
        {
        }

        public IEnumerable<LogEntry> GetLogEntries( int top, LogEntryFilterTypeCode filter )
        {
            // The variable is typed IEnumerable, so the Where and Take below bind to the in-memory
            // LINQ operators and run over the rows the sorted query returns.
            IEnumerable<Models.Data.EntityFramework.LogEntry> results = MainEntityDB.LogEntries.OrderByDescending( le => le.CreatedAt );

            if ( filter != LogEntryFilterTypeCode.All )
            {
                // The filter enum is one ahead of the stored error type ID, so a filter value of 3
                // matches rows whose LogEntryErrorTypeID is 2. All skips this step.
                results = results.Where( r => r.LogEntryErrorTypeID == ( short ) filter - 1 );
            }
            // -1 means no limit. Any other value goes to Take, so 0 returns an empty list.
            if ( top != -1 )
            {
                results = results.Take( top );
            }

            return DoConversion( results );
        }

        public IEnumerable<LogEntry> GetLogEntries( int top, LogEntryFilterTypeCode filter, LogEntrySourceTypeCode source )
        {
            // The source condition is part of the queryable chain, so it is applied before the
            // newest-first ordering. Error type and count are then handled as in the overload
            // above.
            IEnumerable<Models.Data.EntityFramework.LogEntry> results = MainEntityDB.LogEntries.Where( le => le.LogEntrySourceID == ( short )source ).OrderByDescending( le => le.CreatedAt );

            if ( filter != LogEntryFilterTypeCode.All )
            {
                results = results.Where( r => r.LogEntryErrorTypeID == ( short ) filter - 1 );
            }
            if ( top != -1 )
            {
                results = results.Take( top );
            }

            return DoConversion( results );
        }

        public IEnumerable<LogEntry> GetLogEntries( DateTime dt )
        {
            // Matches ScanDateTime exactly, so a value that differs only in its time part finds
            // nothing.
            IOrderedQueryable<Models.Data.EntityFramework.LogEntry> results = MainEntityDB.LogEntries.Where( le => le.ScanDateTime == dt ).OrderByDescending( le => le.CreatedAt );

            return DoConversion( results );
        }

        public int AddClientEntry( string format, params object[] args )
        {
            return AddShortUniqueEntry( LogEntryErrorTypeCode.None, LogEntrySourceTypeCode.Client, format.FormatSafe( args ) );
        }
        public int AddClientErr( string format, params object[] args )
        {
            return AddShortUniqueEntry( LogEntryErrorTypeCode.Generic, LogEntrySourceTypeCode.Client, format.FormatSafe( args ));
        }

        public int AddDeviceEntry( string entry )
        {
            return AddShortUniqueEntry( LogEntryErrorTypeCode.None, LogEntrySourceTypeCode.Device, entry );
        }

        public int AddDeviceGenericErr( string entry )
        {
            return AddShortUniqueEntry( LogEntryErrorTypeCode.Generic, LogEntrySourceTypeCode.Device, entry );
        }

        public int AddDeviceCameraErr( string entry )
        {
            return AddShortUniqueEntry( LogEntryErrorTypeCode.CameraError, LogEntrySourceTypeCode.Device, entry );
        }

        public int AddDeviceDrawerOpenErr( string entry )
        {
            return AddShortUniqueEntry( LogEntryErrorTypeCode.DrawerOpenError, LogEntrySourceTypeCode.Device, entry );
        }

        public int AddDeviceDrawerCloseErr( string entry )
        {
            return AddShortUniqueEntry( LogEntryErrorTypeCode.DrawerCloseError, LogEntrySourceTypeCode.Device, entry );
        }

        public int AddMaintenanceLogEntry( string entry )
        {
            return AddShortUniqueEntry( LogEntryErrorTypeCode.None, LogEntrySourceTypeCode.Maintenance, entry );
        }

        /// <summary>
        /// Calibration text takes the long path and is logged with the Diagnostic source. That
        /// source is rejected by AddShortUniqueEntry, so this method is the only writer of it here.
        /// </summary>
        public int AddCalTest( string entry )
        {
            return AddLongEntry( entry );
        }

        public int AddArchiveEntry( string format, params object[] args )
        {
            var s = format.FormatSafe( args );

            return AddShortUniqueEntry( LogEntryErrorTypeCode.None, LogEntrySourceTypeCode.Archive, s );
        }
        public int AddArchiveErr( string format, params object[] args )
        {
            var s = format.FormatSafe( args );

            return AddShortUniqueEntry( LogEntryErrorTypeCode.Generic, LogEntrySourceTypeCode.Archive, s );
        }

        public int AddUpdateEntry( string logEntry )
        {
            return AddShortUniqueEntry( LogEntryErrorTypeCode.None, LogEntrySourceTypeCode.Update, logEntry );
        }

        public void ProcDefImported( ProcDefState val, UserState importingUser, System.IO.FileInfo importFile )
        {
            // Tries the full path first. If the message is longer than the short-entry column
            // allows, it is rebuilt with only the quoted file name. Any remaining excess is cut by
            // RightSizeEntry.
            var rval = FormatProdDefImportedEntry( val, importingUser, importFile.FullName );
            if ( rval.Length > IncuCyteConstants.DB.IncuCyteDB.Tables.LogShortUniqueEntries.Columns.Name.MaxLen )
            {
                rval = FormatProdDefImportedEntry( val, importingUser, "'"+importFile.Name+"'" );
            }
            // The finished message is passed as the format with no arguments.
            AddClientEntry(rval);
        }
        private string FormatProdDefImportedEntry( ProcDefState val, UserState importingUser, string importFileName )
        {
            return "{0} Analysis Definition '{1}' (ID={2}) was imported by {3} from {4}".FormatSafe( val.JobType.ToJobType().DisplayName, val.Name, val.ID, importingUser.UserName, importFileName );
        }


        public bool UpdateLogEntryDateTime( int id, DateTime dt )
        {
            var retVal = false;
            // Any and First each run the query. The method returns false when no row has this id.
            var query = MainEntityDB.LogEntries.Where( le => le.LogEntryID == id );
            if ( query.Any() )
            {
                query.First().CreatedAt = dt;
                retVal = true;
            }
            return retVal;
        }

        public bool UpdateLogEntryScanDateTime( int id, DateTime dt )
        {
            var retVal = false;
            var query = MainEntityDB.LogEntries.Where( le => le.LogEntryID == id );
            if ( query.Any() )
            {
                query.First().ScanDateTime = dt;
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Shared by every public short-entry writer. The text is stored once in
        /// LogShortUniqueEntries, and each log row points at it by ID.
        /// </summary>
        private int AddShortUniqueEntry( LogEntryErrorTypeCode err, LogEntrySourceTypeCode src, string entry )
        {
            // Diagnostic entries must go through AddLongEntry.
            if ( src == LogEntrySourceTypeCode.Diagnostic )
                throw new InvalidOperationException();

            // Cleaning comes before truncation, so the length limit is applied to the text as it
            // will be stored.
            entry = CleanEntry( entry );
            entry = RightSizeEntry( entry );

            var newEntry = new Models.Data.EntityFramework.LogEntry
                {
                    CreatedAt              = DateTime.Now,
                    LogEntryErrorTypeID    = Convert.ToByte( err ),
                    LogEntrySourceID       = Convert.ToByte( src ),
                };

            // The lookup uses the cleaned and truncated text. Two messages that differ only past
            // the column's maximum length therefore share one unique row.
            var existingUniqueEntry = MainEntityDB.LogShortUniqueEntries.Where( e => e.Name == entry ).FirstOrDefault();
            if ( existingUniqueEntry != null )
                newEntry.LogShortUniqueEntryID = existingUniqueEntry.LogShortUniqueEntryID;
            else
                newEntry.LogShortUniqueEntry = new LogShortUniqueEntry { Name = entry };

            MainEntityDB.LogEntries.InsertOnSubmit( newEntry );
            MainEntityDB.SubmitChanges();

            // LogEntryID is read after SubmitChanges has run.
            return newEntry.LogEntryID;
        }
        /// <summary>
        /// The description is cleaned but not truncated, and no lookup for duplicate text is made.
        /// </summary>
        private int AddLongEntry( string entry )
        {
            entry = CleanEntry( entry );

            var newLongEntry = new LogLongEntry
                { Description = entry };

            var newEntry = new Models.Data.EntityFramework.LogEntry
                {
                    CreatedAt           = DateTime.Now,
                    LogEntryErrorTypeID = Convert.ToByte( LogEntryErrorTypeCode.None ),
                    LogEntrySourceID    = Convert.ToByte( LogEntrySourceTypeCode.Diagnostic ),
                    LogLongEntries = newLongEntry,
                };

            MainEntityDB.LogEntries.InsertOnSubmit( newEntry );
            MainEntityDB.SubmitChanges();

            return newEntry.LogEntryID;
        }

        private List<LogEntry> DoConversion(IEnumerable<Models.Data.EntityFramework.LogEntry> results )
        {
            var rval = new List<LogEntry>();
            // Enumerating here runs any pending query. The result is a fully built list, not a
            // deferred sequence.
            foreach ( var item in results )
            {
                var s = "";
                // Text is taken from the short row first, then the long row, and a fixed message
                // is used when a row has neither.
                if ( item.LogShortUniqueEntry != null )
                    s = item.LogShortUniqueEntry.Name;
                else if ( item.LogLongEntries != null )
                    s = item.LogLongEntries.Description;
                else
                    s = "Unable to display log entry.";

                var le = IcDbTypeConverter.Convert( item, s );
                rval.Add( le );
            }

            return rval;
        }

        private string CleanEntry( string s )
        {
            return s.ReplaceDbRejectChars();
        }
        private string RightSizeEntry( string s )
        {
            // Truncates to the Name column's maximum length in LogShortUniqueEntries.
            // ProcDefImported checks the same limit.
            return s.Limit( IncuCyteConstants.DB.IncuCyteDB.Tables.LogShortUniqueEntries.Columns.Name.MaxLen );
        }
    }
}
