/*
 * Checks that the mark counts carried in a scanned vessel become the per-well values of the
 * vessel's image metrics. A vessel document is read from the project's Models folder, and one
 * metric group with two well values is spliced in. The result is served as the GetScanVessel
 * answer and read through the session's Vessels store. The vessel's mark metric provider then
 * yields the single metric for the vessel's scan time, and the metric is checked by name and
 * per-well value.
 */
using System;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.AutomationApi.Tests;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Metrics.MetricProviders;
using Solletra.IncuCyte.Models.Domain.Metrics.MetricTypes;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests
{
    /// <summary>
    /// On the device: the marks' counts that the device gives with a scanned vessel are the
    /// Deep View's Image Metrics (its mark metric provider over the vessel), per well at the scan.
    /// </summary>
    public class DeviceImageMarkMetricsTests
    {
        private const string StandardNs = "http://alviro.com/IncuCyteWS/";

        [Fact]
        public void DeepViewImageMetricsCountTheDevicesMarksPerWell()
        {
            // CodeBase gives the test assembly's build folder; the vessel file is found three
            // levels above it.
            var dir = Path.GetDirectoryName(new Uri(GetType().Assembly.CodeBase).LocalPath);
            // One group with two wells: row 0, column 0 counts 3 and row 1, column 1 counts 0. The
            // metric's ScanDateTime matches the scan time requested below.
            var counts = "<ImageMarkMetrics><ImageMarkMetricState><MetricGroupName>Dividing cells</MetricGroupName><Metric>"
                + "<ScanDateTime>2026-12-03T10:00:00</ScanDateTime><DateTime>2026-12-03T10:00:00</DateTime>"
                + "<MetricType><ID>0</ID><Diagnostic>false</Diagnostic><Name>Dividing cells - POI Count</Name><Units /><FixedRange>false</FixedRange><MinRangeValue>0</MinRangeValue><MaxRangeValue>0</MaxRangeValue></MetricType>"
                + "<SwellValues><SwellMetricValuesState><Row>0</Row><Column>0</Column><Site>0</Site><Value>3</Value></SwellMetricValuesState>"
                + "<SwellMetricValuesState><Row>1</Row><Column>1</Column><Site>0</Site><Value>0</Value></SwellMetricValuesState></SwellValues>"
                + "<Columns>1</Columns></Metric></ImageMarkMetricState></ImageMarkMetrics>";
            // The counts replace the file's empty ImageMarkMetrics element. If the file lacked
            // that element, Replace would change nothing and the Single below would fail.
            var vessel = File.ReadAllText(Path.Combine(dir, "..", "..", "..", "Models", "TwoColourScanVessel.xml")).Replace("<ImageMarkMetrics />", counts);
            using (var device = new FakeDevice())
            {
                device.Route("soap:GetScanVessel", body => Tuple.Create(200, FakeDevice.SoapEnvelope(StandardNs, "GetScanVessel", "<Status>Succeeded</Status><Value>" + vessel + "</Value>")));
                var prefs = new IncuCyteUserPreferences(Path.Combine(Path.GetTempPath(), "DeviceImageMarkMetricsTests.prefs"), skipLoad: true);
                var session = new IncuCyteDeviceClient(new IncuCyteDeviceUri(device.Descriptor), new User(new UserState { ID = 3, UserName = "ann" }), TimeSpan.Zero, prefs, null);
                // The scan time passed here must match the metric's ScanDateTime for the provider
                // to return it.
                var sv = session.Stores().Vessels().GetScanVessel(3, new ScanDateTime(2026, 12, 3, 10, 0), false);

                // Single requires exactly one metric from the one group. The cast fixes the
                // derived type that GetTimePlotMetrics returns here.
                var metric = (ScanVesselImageMarkMetric)new ScanVesselImageMarkMetricProvider(sv).GetTimePlotMetrics(sv.ScanTime()).Single();

                Assert.Equal("Dividing cells - POI Count", metric.Text);
                Assert.Equal(3f, metric.GetMetric().GetValue(new Swell(0, 0), new SwellSite(0)));
                // A well counted as 0 still reads back as the value 0.
                Assert.Equal(0f, metric.GetMetric().GetValue(new Swell(1, 1), new SwellSite(0)));
            }
        }
    }
}
