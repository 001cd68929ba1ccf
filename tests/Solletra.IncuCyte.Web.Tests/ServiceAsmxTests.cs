using System.IO;
using System.IO.Compression;
using System.Linq;
using Xunit;

namespace Solletra.IncuCyte.Web.Tests
{
    /// <summary>
    /// S5: Service.asmx's device-test logs from the device's Logs folder (D:\SolletraFiles\Logs,
    /// which the site's start makes).
    /// </summary>
    public class ServiceAsmxTests
    {
        [Fact]
        public void GetDeviceTests_zips_the_device_test_logs_only()
        {
            DeviceSite.Start();
            var logs = Directory.CreateDirectory(Path.Combine("D:", "SolletraFiles", "Logs")).FullName;
            File.WriteAllText(Path.Combine(logs, "DeviceTest-optics.log"), "optics passed");
            File.WriteAllText(Path.Combine(logs, "DeviceTest-spatial.log"), "spatial passed");
            File.WriteAllText(Path.Combine(logs, "Server.log"), "not a device test");

            var resp = new Service().GetDeviceTests();

            using (var zip = new ZipArchive(new MemoryStream(resp.DeviceTestsZipBytes)))
            {
                Assert.Equal(new[] { "DeviceTest-optics.log", "DeviceTest-spatial.log" }, zip.Entries.Select(e => e.Name).OrderBy(n => n).ToArray());
                Assert.Equal("optics passed", new StreamReader(zip.GetEntry("DeviceTest-optics.log").Open()).ReadToEnd());
            }
        }
    }
}
