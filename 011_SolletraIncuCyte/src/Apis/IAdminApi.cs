/*
 * Gathers the administrative surface into one entry point. It gives direct reads of the current
 * user, device activity, a device descriptor string and a session identifier. It also hands out
 * narrower control APIs for optics, device time, vesselware, software, licenses, logs, archiving,
 * export and filter modules.
 */
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Apis
{
	public interface IAdminApi
	{
		User User();
		DeviceActivity DeviceActivity();
		string DeviceDescriptor();
		string SessionIdentifier();

		IOpticsReconfigurationControlApi OpticsReconfigurationControlApi();
		ISetDeviceTimeControlApi SetDeviceTimeApi();
		IUpdateVesselwareApi UpdateVesselwareApi();
		ICalTestsApi CalTestsApi();
		IShutdownRestartApi ShutdownRestartApi();
		IUpdateSoftwareApi UpdateSoftwareApi();
		IUpdateLicensesApi UpdateLicensesApi();
		ILogControlApi LogControlApi();
		IArchiveVesselsApi ArchiveVesselsApi();
		IDeviceExportApi DeviceExportApi();
		IFilterModuleApi FilterModuleApi();
	}
}
