/*
 * Serves the Flr cal test view: listing tests, running one, the current cube, device activity,
 * calibration minutes, hardware config, and automation and licensing flags.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Apis
{
    public interface IFlrCalTestApi : ISessionIdentifierProvider
    {
        IEnumerable<SearchFLRCalTest> GetFlrCalTests();
        void RunFlrCalTest();
        Cube GetCurrentCube();
        DeviceActivity DeviceActivity(bool bypassCache);

        int FlrCalTestMinutesForCalibration();
        SessionType SessionType();

        HardwareConfig GetHardwareConfig();

        bool GetIsAutomationMode();
        bool IsLicensingValid();
        IViewableCalTestApi ViewableCalTestsApi();
    }
}
