/*
 * Runs device sessions against a FakeDevice: a job-processor session made by its factory, and
 * ordinary sessions for user ID 3 named ann that read temperatures, update the vessel database and
 * save counting marks. Routes answer in either the Standard or the ArchiveJobs namespace,
 * according to the service the operation belongs to. Each test then inspects device.Requests to
 * see which operations and parameter elements the client sent. A refused database update is
 * checked as a returned result carrying Success false rather than as an exception.
 */
using System;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.AutomationApi.Tests;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests
{
    public class DeviceSessionTests
    {
        private const string StandardNs = "http://alviro.com/IncuCyteWS/";
        /// <summary>
        /// Copy-task answers use this namespace instead of StandardNs, so the client reads
        /// ArchiveJobs results from a namespace of their own.
        /// </summary>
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
                // The login answer is the only source of the session's user; the assertion after
                // the factory call checks that the current user's name is the JobProcessor
                // returned here.
                device.Route("soap:DoJobProcessorLogin", body => Tuple.Create(200, FakeDevice.SoapEnvelope(StandardNs, "DoJobProcessorLogin",
                    "<Status>Succeeded</Status><Value><User><ID>9</ID><UserName>JobProcessor</UserName><Password>x</Password><Available>true</Available>"
                    + "<PermissionLevel>Admin</PermissionLevel><Cloaked>true</Cloaked></User></Value>")));
                device.Route("soap:GetNextCopyScanDirTask", body => Tuple.Create(200, FakeDevice.SoapEnvelope(ArchiveJobsNs, "GetNextCopyScanDirTask",
                    "<Status>Succeeded</Status><Value><ArchiveJobID>7</ArchiveJobID><RelativeFileNames><string>A1-1-P.tif</string><string>A1-2-P.tif</string></RelativeFileNames>"
                    + "<ScanDateTime><Year>2026</Year><Month>12</Month><Day>13</Day><Hour24>10</Hour24><Minute>30</Minute></ScanDateTime></Value>")));
                device.Route("soap:CompleteCopyScanDirTask", body => Tuple.Create(200, FakeDevice.SoapEnvelope(ArchiveJobsNs, "CompleteCopyScanDirTask", "<Status>Succeeded</Status>")));

                var prefs = new IncuCyteUserPreferences(Path.Combine(Path.GetTempPath(), "DeviceSessionTests.prefs"), skipLoad: true);
                // The factory is given no user, so the current user asserted next can only come
                // from the DoJobProcessorLogin answer.
                var session = IncuCyteDeviceClient.CreateJobProcessorDeviceClient(device.Descriptor, prefs);
                Assert.Equal("JobProcessor", session.Stores().Users().Current.UserName);

                var store = session.Stores().ArchiveJobs();
                // Job ID 7 is passed in and echoed by the answer's ArchiveJobID; the task's
                // ScanDateTime arrives as separate Year to Minute fields, so Minute 30 checks how
                // they map.
                var task = store.GetNextCopyScanDirTask(7);
                Assert.Equal(7, task.ArchiveJobID);
                Assert.Equal(new[] { "A1-1-P.tif", "A1-2-P.tif" }, task.RelativeFileNames);
                Assert.Equal(30, task.ScanDateTime.Minute);

                // The task object itself is passed back, so its job ID and scan date go out with
                // the completion (archiveJobID 7, Year 2026), and each error string is sent as
                // given.
                store.CompleteCopyScanDirTask(task, new[] { "A1-2-P.tif: not found" });
                // The predicate picks the completion out of the login, task and completion
                // requests the device has recorded.
                var complete = device.Requests.Single(r => r.Item1 == "soap:CompleteCopyScanDirTask").Item2;
                Assert.Contains("<archiveJobID>7</archiveJobID>", complete);
                Assert.Contains("<Year>2026</Year>", complete);
                Assert.Contains("A1-2-P.tif: not found", complete);
            }
        }
    
        /// <summary>
        /// The temperature history of a device session comes from the device's Standard service,
        /// every reading with its activity and temperatures.
        /// </summary>
        [Fact]
        public void DeviceSessionReadsTheDevicesTemperatureHistory()
        {
            using (var device = new FakeDevice())
            {
                // CubeBoardDegreesCelcius is marked xsi:nil, so the reading's cube temperature
                // comes back null while the gantry value 37.5 is parsed.
                device.Route("soap:GetDeviceTemperaturesLimited", body => Tuple.Create(200, FakeDevice.SoapEnvelope(StandardNs, "GetDeviceTemperaturesLimited",
                    "<Status>Succeeded</Status><Value><DeviceTemperature><DeviceDateTime>2026-12-13T10:30:00</DeviceDateTime><DeviceActivity>Scanning</DeviceActivity>"
                    + "<GantryBoardDegreesCelcius>37.5</GantryBoardDegreesCelcius><CubeBoardDegreesCelcius xsi:nil=\"true\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" />"
                    + "<PredictedTemp>36.9</PredictedTemp><AcquisitionTypeID>2</AcquisitionTypeID></DeviceTemperature></Value>")));
                var prefs = new IncuCyteUserPreferences(Path.Combine(Path.GetTempPath(), "DeviceSessionTests.prefs"), skipLoad: true);
                var session = new IncuCyteDeviceClient(new IncuCyteDeviceUri(device.Descriptor), new User(new UserState { ID = 3, UserName = "ann" }), TimeSpan.Zero, prefs, null);

                // Start day, end day and a limit of 10 are passed; the limit travels as
                // maxReturnedResults, and Single requires the answer's one reading.
                var reading = session.Stores().DeviceTemperatures().GetDeviceTemperatures(new DateTime(2026, 12, 13), new DateTime(2026, 12, 14), 10).Single();

                Assert.Equal(new DateTime(2026, 12, 13, 10, 30, 0), reading.DeviceDateTime);
                Assert.Equal(DeviceActivityTypeCode.Scanning, reading.DeviceActivity);
                Assert.Equal(37.5f, reading.GantryBoardDegreesCelcius);
                // The cast reads the nullable cube temperature from the concrete
                // DeviceTemperature.
                Assert.Null(((DeviceTemperature)reading).CubeBoardDegreesCelcius);
                Assert.Contains("<maxReturnedResults>10</maxReturnedResults>", device.Requests.Single().Item2);
            }
        }
    
        /// <summary>
        /// A vessel-ware update the device refuses comes back to the updater as a failed result
        /// with the device's message; an accepted one names the session's user to the device.
        /// </summary>
        [Fact]
        public void VesselWareUpdateRefusedByTheDeviceIsAFailedResult()
        {
            using (var device = new FakeDevice())
            {
                var prefs = new IncuCyteUserPreferences(Path.Combine(Path.GetTempPath(), "DeviceSessionTests.prefs"), skipLoad: true);
                var session = new IncuCyteDeviceClient(new IncuCyteDeviceUri(device.Descriptor), new User(new UserState { ID = 3, UserName = "ann" }), TimeSpan.Zero, prefs, null);
                // The first answer refuses with Status Failed and a ShortMessage. Unlike the
                // licence store, this store returns a result carrying Success false and the
                // device's message instead of throwing.
                device.Route("soap:UpdateDatabase", body => Tuple.Create(200, FakeDevice.SoapEnvelope(StandardNs, "UpdateDatabase",
                    "<Status>Failed</Status><ShortMessage>Update Vessel Database is not allowed while Scanning.</ShortMessage>")));

                var refused = session.Stores().Database().UpdateDatabase(new byte[] { 1, 2 });
                Assert.False(refused.Success);
                Assert.Contains("Update Vessel Database is not allowed while Scanning.", refused.ShortMessage);

                // Routing again replaces the refusal, so the second call on the same session
                // succeeds, and its body, the last request, names userID 3.
                device.Route("soap:UpdateDatabase", body => Tuple.Create(200, FakeDevice.SoapEnvelope(StandardNs, "UpdateDatabase", "<Status>Succeeded</Status><Value>true</Value>")));
                Assert.True(session.Stores().Database().UpdateDatabase(new byte[] { 1, 2 }).Success);
                Assert.Contains("<userID>3</userID>", device.Requests.Last().Item2);
            }
        }
    
        /// <summary>
        /// A counting mark placed on a device's image is saved on the device and takes the name the
        /// device gave it; the image's marks come back from the device where they were placed.
        /// </summary>
        [Fact]
        public void CountingMarksAreKeptOnTheDevice()
        {
            using (var device = new FakeDevice())
            {
                var prefs = new IncuCyteUserPreferences(Path.Combine(Path.GetTempPath(), "DeviceSessionTests.prefs"), skipLoad: true);
                var ann = new User(new UserState { ID = 3, UserName = "ann" });
                var session = new IncuCyteDeviceClient(new IncuCyteDeviceUri(device.Descriptor), ann, TimeSpan.Zero, prefs, null);
                // The image is vessel 12 scanned at 10:30 on 13 December, swell row 0 column 1,
                // site 0; the mark below uses the same swell and site.
                var image = new ScanVesselImageStackIdentifier(12, new ScanDateTime(2026, 12, 13, 10, 30), new Swell(0, 1), new SwellSite(0));
                // SaveCountingMark answers with value 4, which the store writes onto the mark as
                // its NameID.
                device.Route("soap:SaveCountingMark", body => Tuple.Create(200, FakeDevice.SoapEnvelope(StandardNs, "SaveCountingMark", "<Status>Succeeded</Status><Value>4</Value>")));
                device.Route("soap:GetCountingMarksForID", body => Tuple.Create(200, FakeDevice.SoapEnvelope(StandardNs, "GetCountingMarksForID",
                    "<Status>Succeeded</Status><Value><VesselImageMarkState><ID>9</ID><NameID>4</NameID><Location><X>120.5</X><Y>64</Y></Location>"
                    + "<Group><ImageMarkGroupID>2</ImageMarkGroupID><GroupName>Colonies</GroupName><GroupColorArgb>-65536</GroupColorArgb><VesselID>12</VesselID></Group>"
                    + "<Score>5</Score><User><ID>3</ID><UserName>ann</UserName><PermissionLevel>StandardUser</PermissionLevel></User>"
                    + "<Swell><RowZeroBased>0</RowZeroBased><ColumnZeroBased>1</ColumnZeroBased></Swell><Site><ValueZeroBased>0</ValueZeroBased></Site></VesselImageMarkState></Value>")));
                // The saved request carries the group, whose VesselID 12 is checked in the body
                // along with the location's X of 120.5.
                var group = new VesselImageMarkGroup { ImageMarkGroupID = 2, GroupName = "Colonies", GroupColorArgb = -65536, VesselID = 12 };
                var mark = new VesselImageMark(new System.Drawing.PointF(120.5f, 64f), group, ann, new Swell(0, 1), new SwellSite(0));

                // The store changes the mark it is given rather than returning a new one, so the
                // assertion reads mark.NameID.
                session.Stores().ImageMarks().SaveCountingMark(image, mark);
                Assert.Equal(4, mark.NameID);
                var saved = device.Requests.Single(r => r.Item1 == "soap:SaveCountingMark").Item2;
                Assert.Contains("<VesselID>12</VesselID>", saved);
                Assert.Contains("<X>120.5</X>", saved);

                // Reading marks back turns each VesselImageMarkState into a mark whose Location is
                // a PointF built from X 120.5 and Y 64 and whose Group keeps its name.
                var read = session.Stores().ImageMarks().GetCountingMarksForID(image).Single();
                Assert.Equal(4, read.NameID);
                Assert.Equal(new System.Drawing.PointF(120.5f, 64f), read.Location);
                Assert.Equal("Colonies", read.Group.GroupName);
            }
        }
    }
}
