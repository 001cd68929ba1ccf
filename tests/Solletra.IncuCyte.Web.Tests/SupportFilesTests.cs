using System.IO;
using System.IO.Compression;
using System.Linq;
using Xunit;

namespace Solletra.IncuCyte.Web.Tests
{
    /// <summary>
    /// S5: the Service web service's support downloads, zipped from the device's log and setup files.
    /// </summary>
    public class SupportFilesTests
    {
        private static readonly string Logs = Path.Combine("D:", "SolletraFiles", "Logs");

        public SupportFilesTests()
        {
            DeviceSite.Start();
            Directory.CreateDirectory(Logs);
        }

        private static ZipArchive Open(byte[] bytes)
        {
            return new ZipArchive(new MemoryStream(bytes), ZipArchiveMode.Read);
        }

        [Fact]
        public void GetDeviceTests_zips_only_device_test_logs_and_is_empty_without_them()
        {
            foreach (var f in Directory.GetFiles(Logs, "DeviceTest*.log")) File.Delete(f);
            File.WriteAllText(Path.Combine(Logs, "Other.log"), "not a test");

            var none = new Service().GetDeviceTests();
            File.WriteAllText(Path.Combine(Logs, "DeviceTest_Optics.log"), "optics: pass");
            var some = new Service().GetDeviceTests();

            Assert.Equal("Succeeded", none.Status);
            Assert.Empty(none.DeviceTestsZipBytes);
            using (var zip = Open(some.DeviceTestsZipBytes))
            {
                Assert.Equal(new[] { "DeviceTest_Optics.log" }, zip.Entries.Select(e => e.FullName).ToArray());
                Assert.Equal("optics: pass", new StreamReader(zip.Entries[0].Open()).ReadToEnd());
            }
        }

        [Fact]
        public void GetSetupFiles_zips_present_files_and_lists_the_missing_ones()
        {
            File.WriteAllText(Path.Combine(Logs, "DbCheckResults.txt"), "db ok");

            byte[] bytes = new Service().GetSetupFiles();

            using (var zip = Open(bytes))
            {
                var names = zip.Entries.Select(e => e.FullName).ToList();
                Assert.Contains("DbCheckResults.txt", names);
                Assert.Contains("SetupFilesZipErrorLog.txt", names);
                string errors = new StreamReader(zip.GetEntry("SetupFilesZipErrorLog.txt").Open()).ReadToEnd();
                Assert.Contains("Errors.log", errors);
                Assert.DoesNotContain("Logs/DbCheckResults.txt", errors);
            }
        }
    }
}
