/*
 * Plain mutable data for a device status snapshot, read through DeviceStatus.
 */
using System;
using Solletra.OSes.IO;

namespace Solletra.IncuCyte.Models.Devices
{
    public class DeviceStatusState
    {
        public DeviceActivityTypeCode DeviceActivity {get;set;}
        public DrawerStatusTypeCode DrawerStatus {get;set;}
        public bool IsAutomationMode {get;set;}
        public DiskUsage DiskUsage {get;set;}
        /// <summary>
        /// Null progress and time values mean the device gave none. DeviceStatus shows a progress
        /// suffix only when the percentage is greater than zero.
        /// </summary>
        public Nullable<int> PercentageComplete { get; set; }
        public Nullable<int> TimeToComplete { get; set; }
        public Int64 DatabaseUsage { get; set; }
        public Nullable<DateTime> LastScan { get; set; }
        public DateTime DateTime { get; set; }
        /// <summary>
        /// May be null; DeviceStatusNextScanInfo then keeps default values.
        /// </summary>
        public DeviceStatusNextScanInfoState NextScanInfo { get; set; }
        public DeviceTemperature Temperature { get; set; }
    }
}
