/*
 * Gives the calibration test screen session and device facts, edition, model, automation and
 * licensing flags, and a call that runs all cal tests. It also returns the optics, spatial, Flr
 * and viewable cal test APIs.
 */
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Devices.Models;

namespace Solletra.IncuCyte.Apis
{
    public interface ICalTestsApi
    {
        string SessionIdentifier();
        DeviceActivity DeviceActivity( bool bypassCache );
        SessionType SessionType();

        void RunAllCalTests(bool confirmTest);

        bool GetIsAutomationMode();
        IcEdition GetIcEdition();
        bool IsLicensingValid();

        IcModel GetIcModel();

        IOpticsCalTestApi OpticsApi();
        ISpatialCalTestApi SpatialApi();
        IFlrCalTestApi FlrApi();
        IViewableCalTestApi ViewableCalTestsApi();
    }
}
