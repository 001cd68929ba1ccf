/*
 * Turns two folder trees into a tree of objects: scan time, then vessel, then swell, then swell
 * side, then job. Scan data is laid out as YYMM/DD/HHMM/<vessel number>/<files>. Each image file
 * name is split on '-' into swell, side and channel parts. For each swell side, the jobs folder is
 * searched for a subfolder named after the scan time. The whole tree is built eagerly inside
 * GetAvailableScanDateTimes. Each file becomes an ImageLocation holding a PathRoot and a
 * '/'-joined path.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Solletra.IO.FileSystems;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.Models;
using File = Solletra.IO.FileSystems.File;

namespace Solletra.IncuCyte.Models.Domain.FolderStructure
{
    public class SolletraFilesFolderParser
    {
        #region Public Methods

        /// <summary>
        /// Convenience entry that builds a parser for the two folders and runs a single pass.
        /// </summary>
        public static IEnumerable<ScanDateTimeFS> GetAvailableScanDateTimes(Folder scanDataFolder, Folder jobsFolder)
        {
            SolletraFilesFolderParser pathParser = new SolletraFilesFolderParser(scanDataFolder, jobsFolder);

            return pathParser.GetAvailableScanDateTimes();
        }

        /// <summary>
        /// Only folder names of the expected length are considered at each level: 4, then 2, then 4
        /// characters. A name of the right length that is not numeric makes int.Parse throw
        /// FormatException. An impossible date, such as month "13", makes the DateTime constructor
        /// throw ArgumentOutOfRangeException. For example, "2403"/"15"/"0930" gives 2024-03-15
        /// 09:30.
        /// </summary>
        public IEnumerable<ScanDateTimeFS> GetAvailableScanDateTimes()
        {
            List<ScanDateTimeFS> result = new List<ScanDateTimeFS>();

            foreach (var yearMonth in _scanDataFolder.SubFolders)
            {
                var s1 = yearMonth.Name;
                if (s1.Length != 4) continue;

                // The first two characters are taken as a year in the 2000s, so "24" becomes 2024.
                var year = int.Parse("20{0}".FormatSafe(s1.Substring(0, 2)));
                var month = int.Parse(s1.Substring(2, 2));

                foreach (var day in yearMonth.SubFolders)
                {
                    var s2 = day.Name;
                    if (s2.Length != 2) continue;

                    var daySegment = int.Parse(s2);

                    foreach (var time in day.SubFolders)
                    {
                        var s3 = time.Name;
                        if (s3.Length != 4) continue;

                        var hour = int.Parse(s3.Substring(0, 2));
                        var minute = int.Parse(s3.Substring(2, 2));

                        var scanDateTime = new ScanDateTimeFS(new DateTime(year, month, daySegment, hour, minute, 0));
                        result.Add(scanDateTime);
                        AddVessels(time, scanDateTime);
                    }
                }
            }

            return result;
        }

        private static IEnumerable<string> GetAvailableSwells(Folder vesselFolder)
        {
            // Each distinct text before the first '-' of a file name becomes a swell. Files with
            // no dash, or a dash at the start, give null and are dropped.
            return vesselFolder.Files.Select(x => x.Name.GetSwell()).Where(x => !string.IsNullOrEmpty(x)).Distinct();
        }

        /// <summary>
        /// Keeps files whose name has exactly three parts, where the third is 'C' followed by an
        /// integer. The files are sorted by that number, not by text, so C2 comes before C10. Names
        /// such as "A1-2-Cx" are dropped because the parse fails.
        /// </summary>
        private static IEnumerable<File> GetFlrFiles(IEnumerable<File> files)
        {
            return
                files
                    .Select(x => new {File = x, NameParts = GetNameParts(x)})
                    .Where(x => NamePartsRepresentValidFlrFile(x.NameParts))
                    .Select(
                        x =>
                        {
                            int? channelNumber = null;
                            int parsed;
                            if (int.TryParse(x.NameParts[2].Substring(1), out parsed))
                                channelNumber = parsed;
                            return new {x.File, ChannelNumber = channelNumber};
                        })
                    .Where(x => x.ChannelNumber.HasValue)
                    .OrderBy(x => x.ChannelNumber)
                    .Select(x => x.File);
        }

        private static string GetJobsScanDateTimeFolderName(ScanDateTimeFS scanDateTime)
        {
            // Builds the jobs-side folder name, for example 2024-03-15 09:30 gives
            // "24y03m15d09h30". Subtracting 2000 reverses the year handling in
            // GetAvailableScanDateTimes.
            return
                "{0:D2}y{1:D2}m{2:D2}d{3:D2}h{4:D2}".FormatSafe(scanDateTime.DateTime.Year - 2000,
                    scanDateTime.DateTime.Month, scanDateTime.DateTime.Day, scanDateTime.DateTime.Hour,
                    scanDateTime.DateTime.Minute);
        }

        private static string[] GetNameParts(File file)
        {
            // Splits the name without its extension on '-', dropping empty entries. "A1-2-C1.tif"
            // gives ["A1","2","C1"], and "A1--2.tif" gives only two parts.
            return Path.GetFileNameWithoutExtension(file.Name).Split(new char[] {'-'}, StringSplitOptions.RemoveEmptyEntries);
        }

        private static File GetPhaseFile(IEnumerable<File> files)
        {
            // The phase file has exactly three parts, the third being "P". Returns null if there
            // is none and throws InvalidOperationException if there are several.
            return files.Select(x => new {File = x, NameParts = GetNameParts(x)}).Where(x => x.NameParts.Length == 3 && x.NameParts[2] == "P").Select(x => x.File).SingleOrDefault();
        }

        private static IEnumerable<Folder> GetVesselFolders(Folder scanDateTimeFolder)
        {
            // Skips the "cal" folder in any letter case. Every other subfolder is treated as a
            // vessel and must have a numeric name.
            return scanDateTimeFolder.SubFolders.Where(x => x.Name.ToLower() != "cal");
        }

        private static bool NamePartsRepresentValidFlrFile(IList<string> nameParts)
        {
            // Count is checked first, and RemoveEmptyEntries guarantees that part 2 has at least
            // one character, so indexing [0] is in range.
            return nameParts.Count == 3 && nameParts[2][0] == 'C' && nameParts[2].Length > 1;
        }

        private readonly Folder _jobsFolder;

        private readonly Folder _scanDataFolder;

        #endregion Public Methods

        #region Public Constructors

        public SolletraFilesFolderParser(Folder scanDataFolder, Folder jobsFolder)
        {
            if (scanDataFolder == null)
            {
                throw new ArgumentNullException("scanDataFolder");
            }

            if (jobsFolder == null)
            {
                throw new ArgumentNullException("jobsFolder");
            }

            _scanDataFolder = scanDataFolder;
            _jobsFolder = jobsFolder;
        }

        private void AddVessels(Folder scanDateTimeFolder, ScanDateTimeFS scanDateTime)
        {
            var vesselFolders = GetVesselFolders(scanDateTimeFolder);
            foreach (var vesselFolder in vesselFolders)
            {
                // A folder name that is not an integer makes int.Parse throw FormatException,
                // which stops the whole scan.
                var vessel = CreateVessel(vesselFolder, scanDateTime, int.Parse(vesselFolder.Name));
                scanDateTime.AddChild(vessel);
            }
        }

        #endregion Public Constructors

        private SwellFS CreateSwell(Folder vesselFolder, VesselFS parent, string swell)
        {
            var swellFS = new SwellFS(swell);
            // Parent must be set before the sides are built, because CreateSwellSide walks up
            // through parent.Parent.Parent to reach the scan time.
            swellFS.Parent = parent;

            var availableSwellSides = GetAvailableSwellSides(vesselFolder, swellFS);
            foreach (var availableSwellSide in availableSwellSides)
            {
                // Building the sides inside this loop already attaches each one through its Parent
                // setter. AddChild then finds it already listed and only sets Parent again.
                swellFS.AddChild(availableSwellSide);
            }

            return swellFS;
        }

        private SwellSide CreateSwellSide(SwellFS parent, string swellSide, File phaseFile, IEnumerable<File> flrFiles)
        {
            var swell = new SwellSide(swellSide, FileToImageLocation(phaseFile), flrFiles.Select(FileToKeyedImageLocation).ToArray());
            // Set before GetJobs runs, because GetJobs reads swellSide.Parent.Id for the file
            // prefix.
            swell.Parent = parent;

            // SwellFS, then VesselFS, then ScanDateTimeFS: this chain works only because
            // CreateVessel and CreateSwell set Parent first.
            var jobsScanDateTimeFolderName = GetJobsScanDateTimeFolderName(parent.Parent.Parent);
            foreach (var job in GetJobs(swell, jobsScanDateTimeFolderName))
            {
                swell.AddChild(job);
            }

            return swell;
        }

        private VesselFS CreateVessel(Folder vesselFolder, ScanDateTimeFS parent, int vesselId)
        {
            var vessel = new VesselFS(vesselId);
            // Set before the swells are built, so the chain up to the scan time is complete when
            // the sides need it.
            vessel.Parent = parent;

            var availableSwells = GetAvailableSwells(vesselFolder);
            foreach (var availableSwell in availableSwells)
            {
                vessel.AddChild(CreateSwell(vesselFolder, vessel, availableSwell));
            }

            return vessel;
        }

        /// <summary>
        /// Walks up from the file, collecting names, until it reaches an item whose Parent is null;
        /// that topmost item's name is left out. PathRoot is set when a visited item's parent is
        /// the scan-data folder or the jobs folder, and otherwise keeps its default. The names are
        /// reversed and joined with '/'. So the path runs from just below the tree's top, for
        /// example "ScanData/2403/15/0930/1/A1-2-P.tif" when ScanData sits directly under the top.
        /// </summary>
        private ImageLocation FileToImageLocation(File file)
        {
            List<string> nameSequence = new List<string>();
            FileSystemItem currentFileSystemItem = file;
            ImageLocation imageLocation = new ImageLocation();
            do
            {
                if (ReferenceEquals(currentFileSystemItem.Parent, _scanDataFolder))
                {
                    imageLocation.PathRoot = PathRoot.ScanData;
                }
                else if (ReferenceEquals(currentFileSystemItem.Parent, _jobsFolder))
                {
                    imageLocation.PathRoot = PathRoot.Jobs;
                }

                nameSequence.Add(currentFileSystemItem.Name);
                currentFileSystemItem = currentFileSystemItem.Parent;
            }
            while (currentFileSystemItem.Parent != null);

            imageLocation.RelativePath = string.Join('/'.ToString(CultureInfo.InvariantCulture), nameSequence.AsEnumerable().Reverse());
            return imageLocation;
        }

        private Keyed<ImageLocation> FileToKeyedImageLocation(File file)
        {
            // The key is the channel part, for example "C1" for "A1-2-C1.tif".
            return Keyed.Create(GetNameParts(file)[2], FileToImageLocation(file));
        }

        private IEnumerable<SwellSide> GetAvailableSwellSides(Folder vesselFolder, SwellFS swell)
        {
            // Groups this swell's files by the text between the first and second dash, so "A1-2-P"
            // and "A1-2-C1" form side "2". The sequence is lazy, and each side is created while
            // the caller enumerates it.
            return vesselFolder.Files
                .Where(x => x.Name.StartsWith(swell.Id + '-'))
                .GroupBy(x => x.Name.GetSwellSide())
                .Select(g => CreateSwellSide(swell, g.Key, GetPhaseFile(g), GetFlrFiles(g)));
        }

        private IEnumerable<JobFS> GetJobs(SwellSide swellSide, string jobsScanDateTimeFolderName)
        {
            // With swell "A1" and side "2", the prefix is "A1-2-". Only files belonging to that
            // side match it.
            string filesPrefix = "{0}-{1}-".FormatSafe(swellSide.Parent.Id, swellSide.Id);
            foreach (var job in _jobsFolder.SubFolders)
            {
                var jobsScanDateTimeFolder = job.SubFolders.FirstOrDefault(x => x.Name == jobsScanDateTimeFolderName);
                if (jobsScanDateTimeFolder == null) continue;

                // A file is kept if it starts with the prefix, is not an .sdf file, has at least
                // four parts, and its last part is not "res". Files are grouped by their last
                // part. For example "A1-2-C1-Background.tif" falls in group "Background" with
                // channel "C1".
                var files = jobsScanDateTimeFolder.Files.Select(x => new {File = x, NameParts = GetNameParts(x)})
                    .Where(x => x.File.Name.StartsWith(filesPrefix) && Path.GetExtension(x.File.Name).ToLower() != ".sdf" && x.NameParts.Length >= 4 && x.NameParts.Last() != "res")
                    .Select(x => new {Key = x.NameParts.Last(), x.NameParts, x.File})
                    .ToLookup(x => x.Key, x => new {AssociatedChannel = x.NameParts[2], x.File});
                // A missing key in a lookup gives an empty sequence, so a job without background
                // files gets an empty array.
                var backgroundFiles = files["Background"].ToArray();
                // Except compares the anonymous items by value, so it removes the Background
                // entries and leaves every other group as masks.
                var maskFiles = files.SelectMany(x => x).Except(backgroundFiles).Select(x => x.File).ToArray();
                // A job folder whose scan-time folder holds no mask files for this side produces
                // no JobFS.
                if (maskFiles.Any())
                {
                    yield return new JobFS(Path.GetFileName(job.Name), maskFiles.Select(MaskFileToKeyedImageLocation).ToArray(),
                        backgroundFiles.Select(x => Keyed.Create(x.AssociatedChannel, FileToImageLocation(x.File))).ToArray());
                }
            }
        }

        private Keyed<ImageLocation> MaskFileToKeyedImageLocation(File file)
        {
            // The key is every part after the swell and side, joined by '-', so "A1-2-C1-Mask.tif"
            // gives "C1-Mask".
            return Keyed.Create(string.Join("-", GetNameParts(file).Skip(2)), FileToImageLocation(file));
        }
    }
}
