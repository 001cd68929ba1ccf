/*
 * Gives the preferences form the full list of CubeColor values.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Apis
{
    public interface IPreferencesFormApi
    {
        IEnumerable<CubeColor> AllCubeColors();
    }
}
