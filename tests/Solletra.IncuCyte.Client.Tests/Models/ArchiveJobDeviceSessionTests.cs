using System;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.AutomationApi.Tests;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests
{
    public class ArchiveJobDeviceSessionTests
    {
        private const string StandardNs = "http://alviro.com/IncuCyteWS/";
        private const string ArchiveJobsNs = "http://archive-service.example/IncuCyteWS/";

        /// <summary>
        /// An archive job processor's device session logs in as the device's job processor, takes
        /// the next scan directory of its job from the device's ArchiveJobs service and reports it
        /// done with its errors.
        /// </summary>
        [Fact]
        public void JobProcessorSessionTakesAndCompletesTheDevicesCopyTasks()
        {
            using (var device = new FakeDevice())
            {
                device.Route("soap:DoJobProcessorLogin", body => Tuple.Create(200, FakeDevice.SoapEnvelope(StandardNs, "DoJobProcessorLogin",
                    "<Status>Succeeded</Status><Value><User><ID>9</ID><UserName>JobProcessor</UserName><Password>x</Password><Available>true</Available>"
                    + "<PermissionLevel>Admin</PermissionLevel><Cloaked>true</Cloaked></User></Value>")));
                device.Route("soap:GetNextCopyScanDirTask", body => Tuple.Create(200, FakeDevice.SoapEnvelope(ArchiveJobsNs, "GetNextCopyScanDirTask",
                    "<Status>Succeeded</Status><Value><ArchiveJobID>7</ArchiveJobID><RelativeFileNames><string>A1-1-P.tif</string><string>A1-2-P.tif</string></RelativeFileNames>"
                    + "<ScanDateTime><Year>2026</Year><Month>12</Month><Day>13</Day><Hour24>10</Hour24><Minute>30</Minute></ScanDateTime></Value>")));
                device.Route("soap:CompleteCopyScanDirTask", body => Tuple.Create(200, FakeDevice.SoapEnvelope(ArchiveJobsNs, "CompleteCopyScanDirTask", "<Status>Succeeded</Status>")));

                var prefs = new IncuCyteUserPreferences(Path.Combine(Path.GetTempPath(), "ArchiveJobDeviceSessionTests.prefs"), skipLoad: true);
                var session = IncuCyteDeviceClient.CreateJobProcessorDeviceClient(device.Descriptor, prefs);
                Assert.Equal("JobProcessor", session.Stores().Users().Current.UserName);

                var store = session.Stores().ArchiveJobs();
                var task = store.GetNextCopyScanDirTask(7);
                Assert.Equal(7, task.ArchiveJobID);
                Assert.Equal(new[] { "A1-1-P.tif", "A1-2-P.tif" }, task.RelativeFileNames);
                Assert.Equal(30, task.ScanDateTime.Minute);

                store.CompleteCopyScanDirTask(task, new[] { "A1-2-P.tif: not found" });
                var complete = device.Requests.Single(r => r.Item1 == "soap:CompleteCopyScanDirTask").Item2;
                Assert.Contains("<archiveJobID>7</archiveJobID>", complete);
                Assert.Contains("<Year>2026</Year>", complete);
                Assert.Contains("A1-2-P.tif: not found", complete);
            }
        }
    }
}
