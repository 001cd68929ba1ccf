/*
 * Serves spatial calibration tests with the same shape as IOpticsCalTestApi, except that running a
 * test and estimating its minutes take a drawer tray position and a confirm flag. It also adds the
 * current VesselWare.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Devices;

namespace Solletra.IncuCyte.Apis
{
    public interface ISpatialCalTestApi : ISessionIdentifierProvider
    {
        IEnumerable<SearchSpatialCalTest> GetSpatialCalTests();
        /// <summary>
        /// RunSpatialCalTest takes position then confirm, while SpatialCalTestMinutesForCalibration
        /// takes confirm then position, so the argument order differs between the two calls.
        /// </summary>
        void RunSpatialCalTest(DrawerTrayPositionCode spatialCalPos, Boolean confirmTest);
        DeviceActivity DeviceActivity(Boolean bypassCache);
        int SpatialCalTestMinutesForCalibration(Boolean confirm, DrawerTrayPositionCode drawerPosition);
        SessionType SessionType();
        HardwareConfig GetHardwareConfig();
        VesselWare CurrentVesselWare();
        Boolean GetIsAutomationMode();
        Boolean IsLicensingValid();
        IViewableCalTestApi ViewableCalTestsApi();
    }
}
