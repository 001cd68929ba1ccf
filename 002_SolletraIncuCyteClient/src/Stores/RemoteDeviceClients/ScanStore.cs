using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Solletra.IncuCyte.Client.WebServices;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Scans.ReferenceLayouts;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Stores;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The device's scans through its Standard service: the members the client calls on a device
    /// session; the rest are served by the session's APIs elsewhere.
    /// </summary>
    public class ScanStore : IScanStore
    {
        private readonly RemoteDeviceClientStoreSet StoreSet;

        public ScanStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        public ScanUltraLight ScanUltraLight(ScanDateTime sdt)
        {
            var resp = new GetScanUltraLightReq { DeviceDescriptor = StoreSet.DeviceDescriptor }.Do(sdt.ToDateTime());
            return WsConvert.To<ScanUltraLight>(resp.Value);
        }

        public bool DoesScanExist(ScanDateTime sdt)
        {
            return new DoesScanExistReq { DeviceDescriptor = StoreSet.DeviceDescriptor }.Do(sdt.ToDateTime()).Value;
        }

        public bool ScansExist()
        {
            return new ScansExistReq { DeviceDescriptor = StoreSet.DeviceDescriptor }.Do().Value;
        }

        public ReferenceLayout GetReferenceScanLayout(int scanLayoutID) { return Standard.Do(s => s.GetReferenceScanLayout(scanLayoutID)).Value; }

        /// <summary>
        /// The scan at that time with its layout; null when the device has none.
        /// </summary>
        public Scan GetScan(ScanDateTime sdt)
        {
            var state = Standard.DoStates(s => s.GetScan(sdt.ToDateTime())).Value;
            return state == null ? null : new Scan(state);
        }

        public string ScanLog(ScanDateTime sdt) { throw StoreSet.NotBuilt("ScanStore.ScanLog"); }
        public IEnumerable<int> AllScanYears() { return Standard.Do(s => s.AllScanYears()).Value ?? new int[0]; }
        public IEnumerable<int> AllScanMonths(int year) { return Standard.Do(s => s.AllScanMonths(year)).Value ?? new int[0]; }
        public IEnumerable<int> AllScanDays(int year, int month) { return Standard.Do(s => s.AllScanDays(year, month)).Value ?? new int[0]; }
        public IEnumerable<DateTime> AllScanTimes(int year, int month, int day) { return Standard.Do(s => s.AllScanTimes(year, month, day)).Value ?? new DateTime[0]; }

        private StandardReq Standard
        {
            get { return new StandardReq(StoreSet.DeviceDescriptor); }
        }

        /// <summary>
        /// Every completed scan of the device, from its scans route.
        /// </summary>
        public async Task<IEnumerable<CompletedScan>> AllScans()
        {
            return (await StoreSet.RequestHandler.PerformGetAll<List<CompletedScan>>("scans")).Data;
        }

        /// <summary>
        /// The device's latest scan; null when it has scanned nothing (its route answers 404).
        /// </summary>
        public async Task<Scan> GetLatestScan()
        {
            try
            {
                var state = (await StoreSet.RequestHandler.PerformGetAll<ScanState>("scans/latest")).Data;
                return state == null ? null : new Scan(state);
            }
            catch (WebException ex) when (ex.Status == WebExceptionStatus.ProtocolError && ex.Message.Contains(": 404 "))
            {
                return null;
            }
        }
    }
}
