/*
 * Serves optics calibration tests: it lists past tests, starts a test, and reads device activity
 * and the minutes needed for calibration. It also reports session type, hardware configuration,
 * automation mode and licensing state, and hands out the viewable tests API.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Devices;

namespace Solletra.IncuCyte.Apis
{
    public interface IOpticsCalTestApi : ISessionIdentifierProvider
    {
        IEnumerable<SearchOpticsCalTest> GetOpticsTests();
        void RunOpticsCalTest();
        DeviceActivity DeviceActivity(Boolean bypassCache);
        int OpticsCalTestMinutesForCalibration();
        SessionType SessionType();
        HardwareConfig GetHardwareConfig();
        Boolean GetIsAutomationMode();
        Boolean IsLicensingValid();
        IViewableCalTestApi ViewableCalTestsApi();
    }
}
