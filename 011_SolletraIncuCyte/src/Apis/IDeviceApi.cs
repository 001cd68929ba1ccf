/*
 * Serves the device view with the user, device activity, descriptor, session identifier, edition
 * and valid objectives. It also returns accessors for each device sub-API, such as cal tests,
 * licensing, logs, archiving, export and filter modules.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Apis
{
    public interface IDeviceApi
    {
        User User();

        DeviceActivity DeviceActivity();
        string DeviceDescriptor();
        string SessionIdentifier();
        IcEdition GetIcEdition();

        IEnumerable<Objective> ValidObjectives();
        /// <summary>
        /// Takes no arguments and returns nothing; the cached cube and objective data held by the
        /// implementation is cleared.
        /// </summary>
        void ClearCachedCubesAndObjectives();

        ISetDeviceTimeControlApi SetDeviceTimeApi();

        IUpdateVesselwareApi UpdateVesselwareApi(); 
        ICalTestsApi CalTestsApi();
        IDeviceAdministerApi DeviceAdministerApi();
        IShutdownRestartApi ShutdownRestartApi();
        IUpdateSoftwareApi UpdateSoftwareApi();
        IUpdateLicensesApi UpdateLicensesApi();
        ILogControlApi LogControlApi();
        IArchiveVesselsApi ArchiveVesselsApi();

        IDeviceExportApi DeviceExportApi();
        IFilterModuleApi FilterModuleApi();
    }
}
