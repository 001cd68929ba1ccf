using System;
using Solletra.IncuCyte.Server;
using Solletra.IncuCyte.Server.ComInterop;

namespace ComInteropCaller
{
    /// <summary>
    /// Plays the device's acquisition program, the COM caller of SrInterop22 (absent here): creates
    /// the COM server's class as COM activation does and calls a few of its methods, with the plain
    /// numbers and strings that cross the COM boundary, against the device database.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // COM activation creates the registered class through its default constructor.
            var sr = (ISrInterop22)Activator.CreateInstance(typeof(SrInterop22));

            Console.WriteLine("GetAssemblyVersion -> " + sr.GetAssemblyVersion());
            Console.WriteLine("GetBuildType -> " + sr.GetBuildType());
            Console.WriteLine("IsAutomationModeEnabled -> " + sr.IsAutomationModeEnabled());

            // Scanning (2), 40 % done, 120 s to go; then Idle (1).
            sr.UpdateDeviceActivity(2, 40, 120);
            PrintDeviceStatus("UpdateDeviceActivity(2, 40, 120)");
            sr.UpdateDeviceActivity(1, 0, 0);
            PrintDeviceStatus("UpdateDeviceActivity(1, 0, 0)");

            // A confluence metric of vessel 7's scan, wells A1 and B2.
            string metric = "{\"VesselID\":7,\"ScanDateTime\":\"2026-01-02T03:00:00\",\"DateTime\":\"2026-01-02T03:04:05\","
                + "\"MetricType\":{\"Name\":\"Phase Object Confluence\",\"Units\":\"%\"},"
                + "\"MetricDataSet\":{\"Columns\":1,\"Rows\":[{\"Row\":0,\"Column\":0},{\"Row\":1,\"Column\":1}],\"Data\":[12.5,40.0]}}";
            Console.WriteLine("WriteMetric -> " + sr.WriteMetric(metric));
            Console.WriteLine("IsLicensedScanType(1) -> " + sr.IsLicensedScanType(1));
            return 0;
        }

        /// <summary>The device status row as the server's own repository reads it back.</summary>
        private static void PrintDeviceStatus(string call)
        {
            using (var dev = new IncuCyteDeviceServer())
            {
                var s = dev.DeviceStatuses.CurrentStatusEntity();
                Console.WriteLine("{0} -> activity {1}, {2} %, {3} s", call, s.DeviceActivityTypeID, s.PercentageComplete, s.TimeToComplete);
            }
        }
    }
}
