namespace Solletra.IncuCyte.Utils
{
    /// <summary>
    /// Builds robocopy argument strings for copying an archive's non-image files.
    /// </summary>
    public static class RoboCopyProcessArgsCreator
    {
        /// <summary>
        /// From http://technet.microsoft.com/en-us/library/cc733145.aspx:
        /// 
        /// /E
        ///  Copies subdirectories. Note that this option includes empty directories. /S will NOT copy empty directories.
        ///  
        /// /XF <file>[ ...]
        ///  Excludes files that match the specified names or paths. Note that FileName can include wildcard characters (* and ?).
        ///  
        /// /XD <dirs>[ ...]
        ///  Excludes directories that match the specified names and paths.
        ///  
        /// /log:<logfile>
        ///  Outputs status to the log file (overwrite the existing log).
        /// </summary>
        public static string CreateArchiveNonPrimaryImageItemsCopy(string sourceArchDir, string destArchDir
            , bool includeDiagZip, bool includeAccelerometerDataXml, bool includeSensorsXml
            , bool includeCalXml, bool includeCalImages, string logFileFullName)
        {
            // Each optional name is null when excluded. FormatSafe is assumed to render null as
            // nothing, so the slot vanishes.
            string diagZitArg = null;
            if (includeDiagZip)
            {
                // The leading space separates this name from the previous file argument.
                diagZitArg = " Diag.zip"; 
            }
            string accXmlArg = null;
            if (includeAccelerometerDataXml)
            {
                accXmlArg = " AccelerometerData.xml"; 
            }
            string sensXmlArg = null;
            if (includeSensorsXml)
            {
                sensXmlArg = " Sensors.xml"; 
            }
            string calXmlArg = null;
            if (includeCalXml)
            {
                calXmlArg = " Cal.xml"; 
            }
            string calImgs = null;
            if (includeCalImages)
            {
                // Wildcards pick up every flat-field image in both formats.
                calImgs = " Flat-*.png Flat-*.tif"; 
            }
            // Two-stage format. The inner Format fixes the extensions and writes "{2}".."{6}" back
            // as literal placeholders, and {0},{1},{7} sit outside it. With the includes
            // "Diag.zip" and "Cal.xml" on, the file list reads "*.icarch IncuCyteDB.sdf
            // ArchiveJobDB.sdf AlysJobDB.sdf *.PlateMap license.xml signature.txt Diag.zip
            // Cal.xml". /XD Fail skips directories named Fail.
            string args = "\"{0}\" \"{1}\"" + string.Format(" *{0} IncuCyteDB.sdf" + 
                " ArchiveJobDB.sdf" + 
                " AlysJobDB.sdf" + 
                " *{1} license.xml signature.txt{2}{3}{4}{5}{6}", ".icarch"
                , ".PlateMap", "{2}", "{3}", "{4}", "{5}", "{6}")
                + " /E /XD Fail /log:{7}";
            // Source and destination are quoted in the template. logFileFullName is inserted as
            // is, so callers quote it themselves.
            return args.FormatSafe(sourceArchDir, destArchDir, diagZitArg, accXmlArg, sensXmlArg, calXmlArg, calImgs, logFileFullName);
        }

        public static string CreateLiteArchiveCopyNonPrimaryImageItemsCopy(string sourceArchDir, string destArchDir, bool includeCalImages)
        {
            // The log is written into the destination folder. The template adds the quotes here.
            string logFileFullName = "\"{0}\\LiteArchiveCopy-RoboCopyLog.txt\"".FormatSafe(destArchDir);
            // Lite copies always take the diagnostics, accelerometer, sensor and calibration
            // files. Only the calibration images are optional.
            return CreateArchiveNonPrimaryImageItemsCopy(sourceArchDir, destArchDir, true, true, true, true, includeCalImages, logFileFullName);
        }

        public static string CreateRegressionTestArchiveCopyNonPrimaryImageItemsCopy(string sourceArchDir, string destArchDir)
        {
            string logFileFullName = "\"{0}\\RegressionTestArchive-RoboCopyLog.txt\"".FormatSafe(destArchDir);
            // Regression-test copies exclude every optional item, leaving only the database,
            // archive, plate-map and license files.
            return CreateArchiveNonPrimaryImageItemsCopy(sourceArchDir, destArchDir, false, false, false, false, false, logFileFullName);
        }
    }
}
