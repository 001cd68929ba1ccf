using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Client.WebServices;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Stores;
using Ws = Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// The device's calibration tests through its Standard service and Diagnostics route: the
    /// test results and running the tests.
    /// </summary>
    public class DiagnosticsStore : IDiagnosticsStore
    {
        private readonly RemoteDeviceClientStoreSet StoreSet;

        public DiagnosticsStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        /// <summary>
        /// Read on every use, so each request names the device that the store set holds at call
        /// time.
        /// </summary>
        private string Device
        {
            get { return StoreSet.DeviceDescriptor; }
        }

        public IEnumerable<SearchOpticsCalTest> OpticsCalTests()
        {
            return ToDomain<SearchOpticsCalTest>(new GetOpticsCalTestsReq { DeviceDescriptor = Device }.Do().Value);
        }

        public IEnumerable<SearchSpatialCalTest> SpatialCalTests()
        {
            return ToDomain<SearchSpatialCalTest>(new GetSpatialCalTestsReq { DeviceDescriptor = Device }.Do().Value);
        }

        public IEnumerable<SearchFLRCalTest> FlrCalTests()
        {
            return ToDomain<SearchFLRCalTest>(new GetFlrCalTestsReq { DeviceDescriptor = Device }.Do().Value);
        }

        public void RunFlrCalTest()
        {
            new RunFlrCalTestsReq { DeviceDescriptor = Device }.Do();
        }

        public void RunSpatialCalTest(DrawerTrayPositionCode drawerPosition, bool confirmTest)
        {
            // Maps the domain drawer position to the service enum by member name, so the two enums
            // must share names. Enum.Parse throws ArgumentException for a name the service enum
            // lacks.
            var position = (Ws.DrawerPositionCode)Enum.Parse(typeof(Ws.DrawerPositionCode), drawerPosition.ToString());
            new RunSpatialCalTestsReq { DeviceDescriptor = Device }.Do(position, confirmTest);
        }

        public void RunOpticsCalTest()
        {
            new RunOpticsCalTestsReq { DeviceDescriptor = Device }.Do();
        }

        public void RunAllCalTests(bool confirmTest)
        {
            // Unlike the other run methods, this request gets no device descriptor. It is handed
            // the store set's request handler along with the confirm flag.
            new RunAllCalTestsReq().Do(StoreSet.RequestHandler, confirmTest);
        }

        public DvColorRange GetCalTestAutoscaleValues(float userPrefMin, float userPrefMax, CalTestImageStackIdentifierState id)
        {
            // The identifier is converted into the service type. The answered range comes back as
            // a DvColorRange, and the two user preference bounds travel as given.
            var resp = new GetCalTestAutoScaleValuesReq { DeviceDescriptor = Device }.Do(userPrefMin, userPrefMax, WsConvert.To<Ws.CalTestImageStackIdentifierState>(id));
            return WsConvert.To<DvColorRange>(resp.Value);
        }

        public int FlrCalTestMinutesForCalibration() { throw StoreSet.NotBuilt("DiagnosticsStore.FlrCalTestMinutesForCalibration"); }
        public int OpticsTestMinutesForCalibration() { throw StoreSet.NotBuilt("DiagnosticsStore.OpticsTestMinutesForCalibration"); }
        public int SpatialTestMinutesForCalibration(bool confirm, DrawerTrayPositionCode drawerPos) { throw StoreSet.NotBuilt("DiagnosticsStore.SpatialTestMinutesForCalibration"); }
        /// <summary>
        /// One list in a fixed order: fluorescence tests first, then optics, then spatial; their
        /// images come through the session's image store.
        /// </summary>
        public IEnumerable<ViewableCalTest> GetViewableCalTests()
        {
            // One factory serves every test in the list, so all three kinds build their images
            // from the same image store.
            var imgFactory = new CalTestImageFactory(StoreSet.Images());
            var tests = new List<ViewableCalTest>();
            tests.AddRange(ToDomain<SearchViewableFlrCalTest>(new GetViewableFlrCalTestsReq { DeviceDescriptor = Device }.Do().Value).Select(t => new ViewableFlrCalTest(t, imgFactory)));
            tests.AddRange(ToDomain<SearchViewableOpticsCalTest>(new GetViewableOpticsCalTestsReq { DeviceDescriptor = Device }.Do().Value).Select(t => new ViewableOpticsCalTest(t, imgFactory)));
            tests.AddRange(ToDomain<SearchViewableSpatialCalTest>(new GetViewableSpatialCalTestsReq { DeviceDescriptor = Device }.Do().Value).Select(t => new ViewableSpatialCalTest(t, imgFactory)));
            return tests;
        }

        private static List<T> ToDomain<T>(IEnumerable<object> tests)
        {
            // The parameter accepts any service array as a sequence of objects, so one helper
            // converts every result type. Each element goes through WsConvert.To<T>, and ToList
            // runs the conversions at once.
            return (tests ?? new object[0]).Select(WsConvert.To<T>).ToList();
        }
    }
}
