/*
 * Lets a caller read the edition, valid objectives, current optics configuration and device
 * activity, and then set the active objective.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Devices;

namespace Solletra.IncuCyte.Apis
{
    public interface ISetActiveObjectiveApi
    {
        IcEdition GetIcEdition();

        IEnumerable<Objective> ValidObjectives();
        ScheduleOpticsConfig CurrentScheduleOpticsConfig();


        DeviceActivity DeviceActivity(Boolean bypassCache);

        /// <summary>
        /// Takes an Objective, such as one of those returned by ValidObjectives.
        /// </summary>
        void SetActiveObjective(Objective o);
    }
}
