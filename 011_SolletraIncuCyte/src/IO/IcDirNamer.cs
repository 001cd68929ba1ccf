namespace Solletra.IncuCyte.IO
{
    using System;

    using Models.Domain.Vessels;

    /// <summary>
    /// Folder names for scan times. Scan data nests year-month, day and hour-minute folders
    /// ("2403/15/0930"); a job folder has one folder per scan time ("24y03m15d09h30"). These are
    /// the layouts SolletraFilesFolderParser reads back.
    /// </summary>
    public class IcDirNamer
    {
        public String ScanYearMonth(DateTime sdt)
        {
            return sdt.ToString("yyMM");
        }

        public String ScanDay(DateTime sdt)
        {
            return sdt.ToString("dd");
        }

        public String ScanHourMinute(DateTime sdt)
        {
            return sdt.ToString("HHmm");
        }

        public String JobScan(ScanDateTime sdt)
        {
            return JobScan(sdt.ToDateTime());
        }

        public String JobScan(DateTime sdt)
        {
            return "{0:D2}y{1:D2}m{2:D2}d{3:D2}h{4:D2}".FormatSafe(sdt.Year % 100, sdt.Month, sdt.Day, sdt.Hour, sdt.Minute);
        }
    }
}
