/*
 * Supplies a repeating scan control with the optics configuration, plate map services, and
 * accessors to the documentation, job, setup and scanned vessels APIs.
 */
using System;
using System.Threading.Tasks;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.PlateMaps;

namespace Solletra.IncuCyte.Apis
{
    public interface IRepeatingScanControlApi
    {
        ScheduleOpticsConfig CurrentScheduleOpticsConfig();

        /// <summary>
        /// The only asynchronous member here: a restored vessel is looked up by ID and returned as
        /// a Task that callers await.
        /// </summary>
        Task<RestoredScheduleVessel> GetRestoredScheduleVessel(Int32 vesselId);

        IPlateMapServices PlateMapServices();

        IVesselDocumentationEditorApi VesselDocumentationApi();

        IScheduleJobControlApi ScheduleJobControlApi();

        IScanSetupApi ScanSetupApi();

        IScannedVesselsApi ScannedVesselsApi();
    }
}
