using System.IO;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.LicenseValidation;
using Solletra.IncuCyte.Models.Devices.Editions;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Xunit;

namespace Solletra.IncuCyte.Web.Tests
{
    /// <summary>
    /// The device's ArchiveJobs service as an archive job goes through it: the desktop's estimate
    /// plan and new job, then the job processor's one-row-per-job tasks.
    /// </summary>
    public class ArchiveJobsTests
    {
        public ArchiveJobsTests()
        {
            DeviceSite.Start();
        }

        // A scanned vessel's estimate plan names its scan; its new archive job's database copy
        // task is marked started and done through the task tables.
        [Fact]
        public void NewArchiveJobOfAScannedVesselRunsItsDatabaseCopyTask()
        {
            int vessel = DeviceSite.ScannedVessel();
            var site = new ArchiveJobs();

            var plan = site.GetArchEstPlan(new[] { vessel });
            var job = site.AddNewArchiveJob(Path.Combine(Path.GetTempPath(), "ArchiveJobsTests", "Run1"), 3, "", ArchiveJobTypeCode.ViaClient, 2,
                new[] { vessel }, 1000000, "DATA", false);
            var started = site.MarkCopyIncuCyteDbTaskStarted(job.Value);
            var completed = site.CompleteCopyIncuCyteDbTask(job.Value, null);

            Assert.Equal("Succeeded", plan.Status);
            Assert.Equal(10, plan.Value.VesselDirs.Single(v => v.VesselID == vessel).ScanDirs.Single().Hour24);
            Assert.Equal("Succeeded", job.Status);
            Assert.Equal("Succeeded", started.Status);
            Assert.Equal("Succeeded", completed.Status);
        }

        // An archive of one well of a scanned vessel hands the processor its scan vessel folder
        // with that well's files only (its filter "A1-*" is joined in SQL by T-SQL's string +).
        [Fact]
        public void ArchiveOfOneWellCopiesThatWellsFiles()
        {
            int vessel = DeviceSite.ScannedVessel();
            var site = new ArchiveJobs();
            var scan = site.GetArchEstPlan(new[] { vessel }).Value.VesselDirs.Single().ScanDirs.Single();
            string dir = SpecialIO.CreateForLocalDevice().FormScanVesselFolderPath(scan.ToDateTime(), vessel);
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "A1-1-P.png"), "");
            File.WriteAllText(Path.Combine(dir, "A2-1-P.png"), "");

            var job = site.AddNewArchiveJobFilterable(Path.Combine(Path.GetTempPath(), "ArchiveJobsTests", "Run2"), 3, "", ArchiveJobTypeCode.ViaClient, 2,
                vessel, 1000000, "DATA", false, new[] { scan }, new[] { new SwellState(0, 0) });
            site.MarkCopyIncuCyteDbTaskStarted(job.Value);
            site.CompleteCopyIncuCyteDbTask(job.Value, null);
            var task = site.GetNextCopyScanVesselDirTask(job.Value);

            Assert.Equal("Succeeded", task.Status);
            Assert.Equal(new[] { "A1-1-P.png" }, task.Value.RelativeFileNames);
        }
    
        // An estimate of an analysis job's chosen scans with no well chosen counts those scans' files.
        [Fact]
        public void EstimateOfChosenScansOfAnAnalysisJobCountsTheirFiles()
        {
            var scan = new ScanDateTimeState(new System.DateTime(2026, 12, 1, 10, 0, 0));
            string dir = SpecialIO.CreateForLocalDevice().FormAlysJobScanFolderPath(7701, scan.ToDateTime());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "A1-1-Mask.png"), "12345");

            var estimate = new ArchiveJobs().EstimateAlysJobArchSize(7701, new[] { scan }, null);

            Assert.Equal("Succeeded", estimate.Status);
            Assert.Equal(5, estimate.Value.Size_bytes);
        }

        // The README's unsigned licence (limited edition, the installed 10x objective) reads back on
        // the device: demo archives are refused rather than the licence file failing to parse.
        [Fact]
        public void UnsignedLicenceOfTheReadmeAllowsNoDemoArchives()
        {
            var set = new IcLicenseSet("my-device") { Edition = IcEditionCode.LimitedFeatures };
            set.AddLicensedObjectiveID(2);
            IcLicenseSet.Save(set, new FileInfo(Path.Combine("D:", "SolletraFiles", "Settings", "License.xml")));
            File.WriteAllText(Path.Combine("D:", "SolletraFiles", "Settings", "Signature.txt"), "unsigned");

            var allows = new ArchiveJobs().AllowsDemoArchiveCreation();

            Assert.Equal("Succeeded", allows.Status);
            Assert.False(allows.Value);
        }
    }
}
