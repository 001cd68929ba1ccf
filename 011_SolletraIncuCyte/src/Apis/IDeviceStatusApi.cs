/*
 * Provides device status through an asynchronous status update and schedule checks against a
 * status thumbprint. Optics, hardware and vesselware configuration, the database size limit, the
 * model and the activity are read synchronously.
 */
using System.Threading.Tasks;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Devices.Models;

namespace Solletra.IncuCyte.Apis
{
    public interface IDeviceStatusApi
    {
        Task<DeviceStatusUpdate> DeviceStatusUpdate();

        string DeviceDescriptor();
        ScheduleOpticsConfig CurrentScheduleOpticsConfig();

        /// <summary>
        /// The _bytes suffix gives the unit: the maximum database size is in bytes.
        /// </summary>
        long IncuCyteDbMaxSize_bytes();

        SessionType SessionType();
        HardwareConfig GetHardwareConfig();
        string SessionIdentifier();
        VesselWare CurrentVesselWare();

        IcModel GetIcModel();

        IDeviceConnectionScanDateTimeEventArgsApi DeviceConnectionScanDateTimeEventArgsApi();

        Task<DeviceStatusUpdateState> CheckForNewSchedules( StatusThumbprint thumbprint );

        DeviceActivity DeviceActivity( bool bypassCache );
    }
}
