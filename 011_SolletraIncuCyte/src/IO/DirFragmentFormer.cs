/*
 * Builds relative directory fragments by joining segments with a separator character that the
 * caller supplies. Scan fragments are three segments from IcDirNamer: year-month, day and
 * hour-minute. Vessel and image-stack fragments add the vessel ID after them. Job fragments put
 * the job ID before the segment from IcDirNamer.JobScan, and the temp and SWIM forms add a fixed
 * last segment. Each ScanDateTime or DateTime overload converts its argument and forwards to one
 * implementation. The only shared state is the static IcDirNamer, which is created once.
 */
namespace Solletra.IncuCyte.IO
{
    using System;

    using Models.Domain.Vessels;

    public static class DirFragmentFormer
    {
        #region - -   Fields   - -
        /// <summary>
        /// A single IcDirNamer serves every call, so its segment formats decide the layout of every
        /// fragment built here.
        /// </summary>
        private static IcDirNamer DirNamer = new IcDirNamer();
        #endregion //- -   Fields   - -

        #region   - -   Scan   - -

        public static String Scan(Char pathSeparator, ScanDateTime sdt)
        {
            var dt = sdt.ToDateTime();
            return Scan(pathSeparator, dt);
        }


        public static String Scan(Char pathSeparator, DateTime sdt)
        {
            // Index 0 is the separator and is reused between the segments, so with '/' the result
            // is "<yearMonth>/<day>/<hourMinute>", with no leading or trailing separator.
            return "{1}{0}{2}{0}{3}".FormatSafe(pathSeparator
                , DirNamer.ScanYearMonth(sdt)
                , DirNamer.ScanDay(sdt)
                , DirNamer.ScanHourMinute(sdt)
                );
        }
        #endregion //- -   Scan - -

        #region   - -   Scan Vessel   - -

        public static String ScanVessel(Char pathSeparator, ScanDateTime sdt, Int32 vesselID)
        {
            var dt = sdt.ToDateTime();
            return ScanVessel(pathSeparator, dt, vesselID);
        }


        public static String ScanVessel(Char pathSeparator, DateTime sdt, Int32 vesselID)
        {
            var sdtFrag = Scan(pathSeparator, sdt);
            // The vessel ID becomes a fourth segment, e.g. "<scan fragment>/12" for vessel 12 and
            // '/'.
            return "{1}{0}{2}".FormatSafe(pathSeparator, sdtFrag, vesselID);
        }


        /// <summary>
        /// ImageStack fragments come out identical to ScanVessel fragments for the same inputs.
        /// </summary>
        public static String ImageStack(Char pathSeparator, ScanDateTime sdt, Int32 vesselID)
        {
            return ScanVessel(pathSeparator, sdt, vesselID);
        }


        public static String ImageStack(Char pathSeparator, DateTime sdt, Int32 vesselID)
        {
            return ScanVessel(pathSeparator, sdt, vesselID);
        }
        #endregion //- -   Scan Vessel   - -

        #region - -   Job   - -

        public static String JobScan(Char pathSeparator, Int32 jobID, DateTime sdt)
        {
            // Conversion runs the other way from Scan: the DateTime is wrapped in a ScanDateTime
            // because IcDirNamer.JobScan takes that type.
            var sdtCast = new ScanDateTime(sdt);
            return JobScan(pathSeparator, jobID, sdtCast);
        }


        public static String JobScan(Char pathSeparator, Int32 jobID, ScanDateTime sdt)
        {
            var sdtFrag = DirNamer.JobScan(sdt);
            // The job ID comes first, e.g. job 7 with '/' gives "7/<job scan segment>".
            return "{1}{0}{2}".FormatSafe(pathSeparator, jobID, sdtFrag);
        }


        public static string JobScanTemp(Char pathSeparator, Int32 jobID, DateTime sdt)
        {
            var sdtCast = new ScanDateTime(sdt);
            return JobScanTemp(pathSeparator, jobID, sdtCast);
        }


        public static string JobScanTemp(Char pathSeparator, Int32 jobID, ScanDateTime sdt)
        {
            var trimmed = JobScan(pathSeparator, jobID, sdt);
            // Adds a fixed "SnTemp" segment under the job-scan fragment, giving "7/<job scan
            // segment>/SnTemp" for job 7.
            return "{1}{0}{2}".FormatSafe(pathSeparator, trimmed, "SnTemp");
        }
        #endregion //- -   Job   - -


        #region - -   Swim   - -

        public static string Swim(Char pathSeparator, Int32 jobID)
        {
            // Depends only on the job ID, e.g. job 7 with '/' gives "7/SWIM"; no scan time is
            // involved.
            return "{1}{0}{2}".FormatSafe(pathSeparator, jobID, "SWIM");
        }
        #endregion //- -   Swim   - -
    }
}
