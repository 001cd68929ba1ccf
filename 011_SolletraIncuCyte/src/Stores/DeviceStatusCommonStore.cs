/*
 * Holds per-session device facts, the build type and a clock difference, and runs a status refresh
 * that session stores can share. GetDeviceStatusUpdate takes the cache's current thumbprint and
 * fetches an update pair through the supplied delegate. It then adjusts the pair's next-scan time,
 * stores the pair in the cache and reports the next scan through setNextScan.
 */
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Threading.Tasks;

namespace Solletra.IncuCyte.Stores
{
	public class DeviceStatusCommonStore
	{
		public DeviceStatusCommonStore(TimeSpan aClockDiff, BuildType abuildType)
		{
			ClockDiff = aClockDiff;
			// The build type is kept as its integer code and turned back with ToBuildType when
			// scan timing is computed.
			BuildTypeID = abuildType.TypeCode.ToValue();
		}

		public int BuildTypeID { get; private set; }

		public TimeSpan ClockDiff { get; private set; }

		public void RefreshClockDiff(TimeSpan diff) { ClockDiff = diff; }


		public async Task<DeviceStatusUpdate> GetDeviceStatusUpdate(Func<StatusThumbprint, Task<DeviceStatusUpdatePair>> getDeviceStatusUpdatePair, SessionCache cache, Action<ScanDateTime> setNextScan)
		{
			var thumbprint = cache?.CurrentThumbprint;
			var pair = await getDeviceStatusUpdatePair(thumbprint);
			// Refining happens before the cache update and the callback, so both see the adjusted
			// next scan; setNextScan may receive null.
			RefineNextScan(pair);
			cache.DeviceStatusUpdate(pair);
			setNextScan(pair.Update.DeviceStatus.NextScanInfo?.NextScan);
			return pair.Update;
		}

		public DeviceActivity GetDeviceActivity(SessionCache cache)
		{
			return cache.DeviceStatus.DeviceActivity.ToDeviceActivity();
		}

		public bool GetIsAutomationMode(SessionCache cache)
		{
			return cache.DeviceStatus.IsAutomationMode;
		}

		private void RefineNextScan(DeviceStatusUpdatePair pair)
		{
			var update = pair.Update;
			var deviceStatus = update.DeviceStatus;
			var nextScanInfo = deviceStatus.NextScanInfo;
			// An existing next scan is replaced only when a workload is present. The replacement
			// is the scan block timing of the upcoming repeating scan at the device's reported
			// time; a null timing keeps the original.
			if (nextScanInfo != null && nextScanInfo.NextScan != null)
			{
				var workloadForAcquisition = update.Workload;
				if (workloadForAcquisition != null)
				{
					var scanBlockTiming = workloadForAcquisition.Repeating.UpcomingScan.GetScanBlockTiming(deviceStatus.DateTime, BuildTypeID.ToBuildType());
					if (scanBlockTiming != null)
						nextScanInfo.SetNextScan(scanBlockTiming.ScanDateTime);
				}
			}
		}
	}
}
