/*
 * Builds a local archive holding one vessel with two scans, writes a small movie file only at the
 * path the archive's resource URI maker gives the later scan's first well-site, and then opens an
 * archive session over the folder. It checks that the movie loader returns exactly those bytes for
 * that scan, and returns false for the same well and site on the earlier scan, which has no file.
 * Sessions are kept per archive URI, so the finally block removes this one even when an assertion
 * fails.
 */
using System;
using System.IO;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Data.LinqToSql.Archiving;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.SSA;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Xunit;

namespace Solletra.IncuCyte.Tests
{
    /// <summary>On a local archive: View Movie reads a well's stare-mode movie from the archive's scan folder.</summary>
    public partial class ArchiveSessionTests
    {
        [Fact]
        public void ArchiveSessionLoadsAWellsStareModeMovie()
        {
            ArchiveJob job;
            string archDir = BuildArchive(out job);
            int vesselID = WriteVesselWithTwoScans(archDir);
            ArchiveHeaderFile.CreateFromArchiveDir(archDir).SaveArchiveHeaderFile();
            var id = new ScanVesselImageStackIdentifier(vesselID, new ScanDateTime(Scan2), new Swell(0, 0), new SwellSite(0));
            var channel = ColorChannelTypeCode.C1.ToColorChannelType();
            string path = IcResUriMaker.CreateForArchive(archDir).SsaMovieImage(id, SSAMovieImage.MyFileType, channel).LocalPath;
            // The loader is given only a path, so the folders above it must exist first; otherwise
            // WriteAllBytes throws DirectoryNotFoundException.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Only byte-for-byte equality with ImageBytes is checked, so any short content serves
            // here.
            byte[] movie = { (byte)'I', (byte)'I', 42, 0, 8, 0, 0, 0 };
            File.WriteAllBytes(path, movie);

            var uri = IncuCyteArchiveUri.FromDirectoryInfo(new DirectoryInfo(archDir));
            var session = IncuCyteArchive.GetSingleton(uri, Prefs(), new ThrowingFactoryFactory(), true);
            try
            {
                var services = session.Apis().DeepViewDemoApi().MoviePlayerApi().ScanVesselImageServices();
                var image = new SSAMovieImage(services, id, IncuCyteConstants.PatientIORetrySpec, channel);
                Assert.True(image.LoadImage());
                Assert.Equal(movie, image.ImageBytes);

                // Same vessel, well and site, but Scan1 has no movie file, so the expected outcome
                // is false from LoadImage rather than an exception.
                var missing = new SSAMovieImage(services, new ScanVesselImageStackIdentifier(vesselID, new ScanDateTime(Scan1), new Swell(0, 0), new SwellSite(0)),
                    IncuCyteConstants.PatientIORetrySpec, channel);
                Assert.False(missing.LoadImage());
            }
            finally
            {
                IncuCyteArchiveDemoSet.Instance.RemoveAndStopProcessor(uri);
            }
        }
    }
}
