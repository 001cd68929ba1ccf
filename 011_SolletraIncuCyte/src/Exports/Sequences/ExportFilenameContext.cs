/*
 * Holds the naming inputs for one exported well site and builds the name of its image file. The
 * constructor copies the naming parts. When a scan time is given, it also calls UpdateTimeInfo,
 * which callers can call again for each time point so that ScanDateTime, its index and
 * RelativeTime always advance together. GetFilename joins the prefix, SwellString and
 * SwellSiteString, an optional time part from CreateTimeString and the extension, then prepends
 * the directory if asked.
 */
using System.IO;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Exports.Sequences
{
    public class ExportFilenameContext
    {
        /// <summary>
        /// Reference point that UpdateTimeInfo subtracts from each scan time to get the relative
        /// offset.
        /// </summary>
        private ScanDateTime _refTime;
        private bool _showAbsoluteTimeInFileName;

        public string Directory { get; set; }
        public string Prefix { get; set; }

        public string DotlessExtension { get; set; }
        public string SwellString { get; set; }
        public string SwellSiteString { get; set; }
        public int IndexOfSwellSite { get; set; }
        public int NumberOfSwellSites { get; set; }
        public int NumberOfImagesPerSwellSite { get; set; }

        public ScanDateTime ScanDateTime { get; set; }
        public RelativeDateTimeWrapper RelativeTime { get; private set; }
        public int IndexOfScanDateTime { get; private set; }
        public int NumberOfScanDateTimes { get; set; }

        public ExportFilenameContext(string directory, string prefix, string dotlessExtension, string swellString, string swellSiteString, int indexOfSwellSite, int numberOfSwellSites, int numberOfImagesPerSwellSite, bool showAbsoluteTimeInFileName, ScanDateTime refTime, ScanDateTime scanDateTime = null, int indexOfScanDateTime = -1, int numberOfScanDateTimes = -1)
        {
            Directory = directory;
            Prefix = prefix;
            DotlessExtension = dotlessExtension;
            SwellString = swellString;
            SwellSiteString = swellSiteString;
            IndexOfSwellSite = indexOfSwellSite;
            NumberOfSwellSites = numberOfSwellSites;
            NumberOfImagesPerSwellSite = numberOfImagesPerSwellSite;

            _refTime = refTime;
            _showAbsoluteTimeInFileName = showAbsoluteTimeInFileName;
            // Without a scan time, ScanDateTime falls back to DateTime.MinValue and RelativeTime
            // stays null, so CreateTimeString uses the absolute form.
            if (scanDateTime != null)
                ScanDateTime = scanDateTime;
            else
                ScanDateTime = new ScanDateTime(System.DateTime.MinValue);
            IndexOfScanDateTime = indexOfScanDateTime;
            NumberOfScanDateTimes = numberOfScanDateTimes;

            if (scanDateTime != null)
                UpdateTimeInfo(scanDateTime, indexOfScanDateTime);
        }

        public void UpdateTimeInfo(ScanDateTime current, int indexOfScanDateTime)
        {
            ScanDateTime = current;
            IndexOfScanDateTime = indexOfScanDateTime;
            // The offset is the current scan time minus the reference; for example, a reference of
            // 10:00 and a scan at 12:30 give 2 h 30 min.
            RelativeTime = new RelativeDateTimeWrapper(current, indexOfScanDateTime, current.ToDateTime() - _refTime.ToDateTime());
        }

        public string GetFilename(bool withoutDirectory, bool withScanDateTime)
        {
            string filename = null;

            string prefixAndStuff = Prefix + "_" + SwellString + "_" + SwellSiteString;
            string timeString = CreateTimeString();
            // Example: Prefix Exp, SwellString A1, SwellSiteString 1, extension tif and
            // withScanDateTime false give Exp_A1_1.tif; when requested, the time part goes just
            // before the dot.
            string actualFilename = prefixAndStuff + (withScanDateTime ? "_" + timeString : string.Empty) + "." + DotlessExtension;

            if (withoutDirectory)
                filename = actualFilename;
            else
                filename = Path.Combine(Directory, actualFilename);

            return filename;
        }

        private string CreateTimeString()
        {
            // The relative form is used only after UpdateTimeInfo has run and the absolute-time
            // flag is off; otherwise the absolute scan time is formatted.
            if (RelativeTime != null)
            {
                return _showAbsoluteTimeInFileName ? ScanDateTime.ToDateTime().ToFilenamePart(false) : RelativeTime.AsFileNameComponent;
            }
            return ScanDateTime.ToDateTime().ToFilenamePart(false);
        }
    }
}
