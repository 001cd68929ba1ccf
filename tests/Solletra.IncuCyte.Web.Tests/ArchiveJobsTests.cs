using System.IO;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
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

        // S3: a scanned vessel's estimate plan names its scan; its new archive job's database copy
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
    }
}
