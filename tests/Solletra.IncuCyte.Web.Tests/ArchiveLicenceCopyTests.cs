using System.IO;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Xunit;

namespace Solletra.IncuCyte.Web.Tests
{
    /// <summary>
    /// The device stages its licence files for an archive job (its "Authorizing archive" step).
    /// </summary>
    public class ArchiveLicenceCopyTests
    {
        public ArchiveLicenceCopyTests()
        {
            DeviceSite.Start();
        }

        // The device's D:/SolletraFiles/Settings lies under the site's working folder; the copy
        // failed with "Could not find file .../D:\SolletraFiles\Settings\License.xml".
        [Fact]
        public void DeviceStagesItsLicenceFilesInTheArchiveJobsStagingFolder()
        {
            int vessel = DeviceSite.ScannedVessel();
            File.WriteAllText(Path.Combine("D:", "SolletraFiles", "Settings", "License.xml"), "<licenseItemSet />");
            File.WriteAllText(Path.Combine("D:", "SolletraFiles", "Settings", "Signature.txt"), "unsigned");
            var site = new ArchiveJobs();
            var job = site.AddNewArchiveJob(Path.Combine(Path.GetTempPath(), "ArchiveLicenceCopyTests"), 3, "", ArchiveJobTypeCode.ViaClient, 2,
                new[] { vessel }, 1000000, "DATA", false);

            var copied = site.DoCopyLicenseFilesTask(job.Value);

            Assert.Equal("Succeeded", copied.Status);
            string staged = Path.Combine("D:", "SolletraFiles", "ArchiveJobsTemp", job.Value.ToString(), "SolletraFiles", "Settings");
            Assert.Equal("<licenseItemSet />", File.ReadAllText(Path.Combine(staged, "License.xml")));
            Assert.Equal("unsigned", File.ReadAllText(Path.Combine(staged, "Signature.txt")));
        }
    }
}
