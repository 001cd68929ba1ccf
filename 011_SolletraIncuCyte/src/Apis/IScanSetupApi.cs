/*
 * Gives scan setup the objective list and the current device activity.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Devices;

namespace Solletra.IncuCyte.Apis
{
    public interface IScanSetupApi
    {
        IEnumerable<Objective> AllObjectives();
        DeviceActivity DeviceActivity();
    }
}
