/*
 * Gives a movie player preferences, image services, the first scan time of a ScanVessel and a
 * SnaAnyColorCapable flag.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Apis
{
    public interface IMoviePlayerApi
    {
        IncuCyteUserPreferences UserPrefs();
        IScanVesselImageServices ScanVesselImageServices();

        ScanDateTime VesselFirstScannedAt(ScanVessel _scanVessel);

        Boolean SnaAnyColorCapable();
    }
}
