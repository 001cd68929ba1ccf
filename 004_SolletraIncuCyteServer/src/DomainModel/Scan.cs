namespace Solletra.IncuCyte.Server.DomainModel
{
    using System;

    /// <summary>
    /// Class Scan - Represents one scan made by the IncuCyte instrument. This is basically
    /// a demarcation of a block of scan/scan plates/vessels, etc.
    /// </summary>
    public class Scan
    {
        public Scan()
        {
        }

        /// <summary>
        /// Date and time of this scan operation in the local time of the instrument clock,
        /// but minus any daylight savings time adjustment; normally Pacific standard time.
        /// Daylight savings time offset is represented by other database columns (if any).
        /// </summary>
        public DateTime ScanDateTime
        {
            get;
            set;
        }
        /// <summary>
        /// Returns 'null' equivalent DateTime.MinValue when argument s is null.
        /// </summary>
        public static DateTime GetScanDateTime(Scan s)
        {
            if (s == null)
            {
                return DateTime.MinValue;
            }
            return s.ScanDateTime;
        }

        /// <summary>
        /// The scan layout of this scan.
        /// </summary>
        public ScanLayout ScanLayout
        {
            get;
            set;
        }

        /// <summary>
        /// This property is set by Linq from the database.
        /// The primary key of the scan layout that was used as reference for this scan.
        /// Null means no reference scan plate layout was used.
        /// Database ID of scan layout (of this scan) to use as a template.
        /// </summary>
        public int? ReferenceScanLayoutID
        {
            get;
            set;
        }
    }
}
