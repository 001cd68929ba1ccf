/*
 * Tests the Service support downloads against files written into the device's Logs and ScanData
 * folders. DeviceSite.Start runs first, so these folder paths resolve under its working folder.
 * GetDeviceTests and GetSetupFiles are called directly, and their zip bytes are opened in memory.
 * GetDiagnostics is called through the site's own Web API routes in an in-memory HttpServer, with
 * BSON both ways. The tests share these folders, so each one writes the files it relies on.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Web.Http;
using Solletra.IncuCyte.Models.Services;
using Solletra.IO;
using Xunit;

namespace Solletra.IncuCyte.Web.Tests
{
    /// <summary>
    /// The Service web service's support downloads, zipped from the device's log and setup files.
    /// </summary>
    public class SupportFilesTests
    {
        /// <summary>
        /// Uses the same segments as DeviceSite's Settings folder, resolved once Start has set the
        /// working folder.
        /// </summary>
        private static readonly string Logs = Path.Combine("D:", "SolletraFiles", "Logs");

        public SupportFilesTests()
        {
            // Start has to come first, because it sets the working folder before any directory is
            // created.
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
            // Device test logs left by earlier runs are cleared so that the first call sees none.
            // Other.log checks that a non-matching name is never zipped.
            foreach (var f in Directory.GetFiles(Logs, "DeviceTest*.log")) File.Delete(f);
            File.WriteAllText(Path.Combine(Logs, "Other.log"), "not a test");

            // The same service is queried before and after the optics log exists, so the second
            // result differs only by that one file.
            var none = new Service().GetDeviceTests();
            File.WriteAllText(Path.Combine(Logs, "DeviceTest_Optics.log"), "optics: pass");
            var some = new Service().GetDeviceTests();

            Assert.Equal("Succeeded", none.Status);
            // With no matching logs the status is still Succeeded, and the result is an empty
            // array rather than an error.
            Assert.Empty(none.DeviceTestsZipBytes);
            using (var zip = Open(some.DeviceTestsZipBytes))
            {
                // The entry name is the bare file name, with no folder part.
                Assert.Equal(new[] { "DeviceTest_Optics.log" }, zip.Entries.Select(e => e.FullName).ToArray());
                Assert.Equal("optics: pass", new StreamReader(zip.Entries[0].Open()).ReadToEnd());
            }
        }

        [Fact]
        public void GetSetupFiles_zips_present_files_and_lists_the_missing_ones()
        {
            // Only this setup file is written, so every other expected setup file is absent.
            File.WriteAllText(Path.Combine(Logs, "DbCheckResults.txt"), "db ok");

            byte[] bytes = new Service().GetSetupFiles();

            using (var zip = Open(bytes))
            {
                var names = zip.Entries.Select(e => e.FullName).ToList();
                Assert.Contains("DbCheckResults.txt", names);
                // Missing files are reported in an extra entry inside the zip itself, and a file
                // that is present is not listed there.
                Assert.Contains("SetupFilesZipErrorLog.txt", names);
                string errors = new StreamReader(zip.GetEntry("SetupFilesZipErrorLog.txt").Open()).ReadToEnd();
                Assert.Contains("Errors.log", errors);
                Assert.DoesNotContain("Logs/DbCheckResults.txt", errors);
            }
        }

        // Export Scan Diagnostics: the general store posts a scan's time as BSON to
        // api/General/GetDiagnostics; the device answers that scan's Diag.zip, and no data for a scan
        // without one (which the export skips).
        [Fact]
        public void GetDiagnostics_answers_the_scans_diagnostics_file_over_bson()
        {
            // The folder names come from the parts of the first posted scan time. The second
            // posted time, an hour later, has no folder.
            var scan = Path.Combine("D:", "SolletraFiles", "ScanData", "2612", "03", "0815");
            Directory.CreateDirectory(scan);
            // The bytes are arbitrary, and the test only checks that they come back unchanged.
            File.WriteAllBytes(Path.Combine(scan, "Diag.zip"), new byte[] { 80, 75, 5, 6, 1, 2 });
            var config = new HttpConfiguration();
            Global.MapWebApiRoutes(config);
            // The route table is the site's own, and it must be initialized before HttpServer
            // handles requests.
            config.EnsureInitialized();
            var bson = new BsonMediaTypeFormatter();
            using (var client = new HttpClient(new HttpServer(config)))
            {
                // Posts an anonymous object as BSON, asks for BSON back and reads the reply as
                // WebResponse<byte[]>, blocking on .Result at each step.
                Func<DateTime, WebResponse<byte[]>> post = t =>
                {
                    var request = new HttpRequestMessage(HttpMethod.Post, "http://device/api/General/GetDiagnostics")
                    { Content = new ObjectContent<object>(new { ScanDateTime = t, RetrySpec = new RetrySpec(2, 10) }, bson) };
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/bson"));
                    return client.SendAsync(request).Result.Content.ReadAsAsync<WebResponse<byte[]>>(new[] { bson }).Result;
                };

                var some = post(new DateTime(2026, 12, 3, 8, 15, 0));
                // A scan without a diagnostics file is not an error: it gets Succeeded with null
                // Data.
                var none = post(new DateTime(2026, 12, 3, 9, 15, 0));

                Assert.Equal("Succeeded", some.Status);
                Assert.Equal(new byte[] { 80, 75, 5, 6, 1, 2 }, some.Data);
                Assert.Equal("Succeeded", none.Status);
                Assert.Null(none.Data);
            }
        }
    }
}
