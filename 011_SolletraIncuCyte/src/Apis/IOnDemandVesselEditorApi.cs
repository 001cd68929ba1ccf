/*
 * Supplies an on-demand vessel editor with session, optics, objective and hardware context, plate
 * map services and the scanned vessels API.
 */
using System;
using System.Collections.Generic;

using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Devices;

namespace Solletra.IncuCyte.Apis
{
    public interface IOnDemandVesselEditorApi
    {
        String SessionDescriptor();
        ScheduleOpticsConfig CurrentScheduleOpticsConfig();
        IEnumerable<Objective> AllObjectives();
        HardwareConfig GetHardwareConfig();
        /// <summary>
        /// Takes a vessel in its SearchVessel form and returns an OnDemandRescanScheduleVessel for
        /// it.
        /// </summary>
        OnDemandRescanScheduleVessel GetOnDemandRescanVessel(SearchVessel sv);
        IPlateMapServices PlateMapServices();

        IScannedVesselsApi ScannedVesselsApi();
    }
}
