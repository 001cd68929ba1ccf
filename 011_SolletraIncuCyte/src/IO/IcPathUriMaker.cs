/*
 * Turns a choice of storage location into folder URIs for scans, image stacks and analysis jobs. A
 * factory method first fixes a root set: local or archive folders made absolute through
 * SpecialFolders, or formatted web-share addresses for a remote device. Each query then picks one
 * root and appends a relative fragment built by DirFragmentFormer with '/' between parts. A
 * closing '/' is added so the result can serve as a base for file names or further folders. The
 * root set is the only state, set once at construction.
 */
namespace Solletra.IncuCyte.IO
{
    using System;

    using Models.Domain.Vessels;

    /// <summary>
    /// Folder addresses (each ending in '/', so file names resolve inside them) of a device's or an
    /// archive's data: file URIs under the data folders, or the device's web share for a remote
    /// device.
    /// </summary>
    public class IcPathUriMaker
    {
        /// <summary>
        /// URI paths use '/' on every platform, so this character both joins fragment parts and
        /// ends each folder.
        /// </summary>
        private const Char Separator = '/';

        public IcPathUriMaker(IBaseUriSet aUriSet)
        {
            SnAssert.NotNull(aUriSet);
            // The setter is private and only assigned here, so the root set stays fixed for the
            // maker's lifetime.
            UriSet = aUriSet;
        }

        public static IcPathUriMaker CreateForRemoteDevice(String deviceDescriptor)
        {
            // For a remote device the roots come from web-share formats and never go through local
            // path handling.
            return new IcPathUriMaker(BaseUriSet.CreateForRemoteDevice(deviceDescriptor));
        }

        public static IcPathUriMaker CreateForLocalDevice()
        {
            // Local and archive makers differ only in how SpecialFolders locates the folders; both
            // then pass through FolderUri.
            return new IcPathUriMaker(BaseUriSet.CreateForFolders(SpecialFolders.CreateForLocalDevice()));
        }

        public static IcPathUriMaker CreateForArchive(String archiveDirUri)
        {
            return new IcPathUriMaker(BaseUriSet.CreateForFolders(SpecialFolders.CreateForArchive(archiveDirUri)));
        }

        public IBaseUriSet UriSet { get; private set; }

        public Uri Scan(ScanDateTime sdt)
        {
            return Folder(UriSet.ScanData, DirFragmentFormer.Scan(Separator, sdt));
        }

        /// <summary>
        /// The DateTime overloads wrap the time in a ScanDateTime and forward, so both forms yield
        /// the same folder.
        /// </summary>
        public Uri Scan(DateTime sdt) => Scan(new ScanDateTime(sdt));

        public Uri ScanVessel(DateTime sdt, Int32 vesselID) => ScanVessel(new ScanDateTime(sdt), vesselID);

        public Uri ImageStacks(DateTime sdt, Int32 vesselID) => ImageStacks(new ScanDateTime(sdt), vesselID);

        public Uri JobScan(Int32 jobID, DateTime sdt) => JobScan(jobID, new ScanDateTime(sdt));

        public Uri ScanVessel(ScanDateTime sdt, Int32 vesselID)
        {
            return Folder(UriSet.ScanData, DirFragmentFormer.ScanVessel(Separator, sdt, vesselID));
        }

        /// <summary>
        /// The private copies of an analysis definition's image stacks, laid out like the scan data.
        /// </summary>
        public Uri ImageStacks(ScanDateTime sdt, Int32 vesselID)
        {
            return Folder(UriSet.ImageStacks, DirFragmentFormer.ImageStack(Separator, sdt, vesselID));
        }

        public Uri Job(Int32 jobID)
        {
            return Folder(UriSet.AlysJobs, jobID.ToString());
        }

        public Uri JobScan(Int32 jobID, ScanDateTime sdt)
        {
            return Folder(UriSet.AlysJobs, DirFragmentFormer.JobScan(Separator, jobID, sdt));
        }

        public Uri JobScanTemp(Int32 jobID, ScanDateTime sdt)
        {
            return Folder(UriSet.AlysJobs, DirFragmentFormer.JobScanTemp(Separator, jobID, sdt));
        }

        /// <summary>
        /// Image histograms are written to the job scan's temp folder (IcResUriMaker.ImageHistogram).
        /// </summary>
        public Uri ImageHistograms(Int32 jobID, ScanDateTime sdt)
        {
            // Histograms share the job scan's temp folder, so any change to JobScanTemp moves them
            // too.
            return JobScanTemp(jobID, sdt);
        }

        public Uri Swim(Int32 jobID)
        {
            return Folder(UriSet.AlysJobs, DirFragmentFormer.Swim(Separator, jobID));
        }

        protected static Uri Folder(Uri root, String fragment)
        {
            return new Uri(root, fragment + Separator);
        }
    }

    /// <summary>
    /// The roots of the storage areas, each ending in '/'.
    /// </summary>
    public class BaseUriSet : IBaseUriSetExtended
    {
        public Uri ImageStacks { get; private set; }
        public Uri AlysJobs { get; private set; }
        public Uri PlateMaps { get; private set; }
        public Uri ScanData { get; private set; }
        public Uri Util { get; private set; }
        public Uri IncuCyteDB { get; private set; }
        public Uri Cal { get; private set; }
        public Uri Logs { get; private set; }
        public Uri RecycleBin { get; private set; }
        public Uri Settings { get; private set; }

        public static BaseUriSet CreateForFolders(SpecialFolders folders)
        {
            // Every root passes through FolderUri, which makes it absolute and appends the
            // separator. IncuCyteDB is read from folders.DB and Logs from SolletraFilesLogs.
            return new BaseUriSet
            {
                ImageStacks = FolderUri(folders.ImageStacks),
                AlysJobs = FolderUri(folders.AlysJobs),
                PlateMaps = FolderUri(folders.PlateMaps),
                ScanData = FolderUri(folders.ScanData),
                Util = FolderUri(folders.Util),
                IncuCyteDB = FolderUri(folders.DB),
                Cal = FolderUri(folders.Cal),
                Logs = FolderUri(folders.SolletraFilesLogs),
                RecycleBin = FolderUri(folders.RecycleBin),
                Settings = FolderUri(folders.Settings),
            };
        }

        /// <summary>
        /// The device's web share; it offers no database, log, recycle-bin or settings folders.
        /// </summary>
        public static BaseUriSet CreateForRemoteDevice(String deviceDescriptor)
        {
            // IncuCyteDB, Logs, RecycleBin and Settings stay null here, so callers using them with
            // a remote set get null roots.
            return new BaseUriSet
            {
                ImageStacks = new Uri(IncuCyteConstants.IisShareFormats.ImageStacks.FormatSafe(deviceDescriptor)),
                AlysJobs = new Uri(IncuCyteConstants.IisShareFormats.Jobs.FormatSafe(deviceDescriptor)),
                PlateMaps = new Uri(IncuCyteConstants.IisShareFormats.PlateMaps.FormatSafe(deviceDescriptor)),
                ScanData = new Uri(IncuCyteConstants.IisShareFormats.Images.FormatSafe(deviceDescriptor)),
                Util = new Uri(IncuCyteConstants.IisShareFormats.Util.FormatSafe(deviceDescriptor)),
                Cal = new Uri(IncuCyteConstants.IisShareFormats.CalTest.FormatSafe(deviceDescriptor) + "/"),
            };
        }

        private static Uri FolderUri(String folder)
        {
            // GetFullPath resolves a relative folder against the current directory, so the same
            // relative setting can give different roots in different processes.
            var full = System.IO.Path.GetFullPath(folder);
            return new Uri(full.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) ? full : full + System.IO.Path.DirectorySeparatorChar);
        }
    }
}
