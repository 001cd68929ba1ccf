/*
 * Lists scanned vessels for schedule restore, filtered by a nullable tray type ID, with
 * preferences, user and vessel view access. SessionIdentifier is inherited.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Apis
{
    public interface IRestoreScheduleVesselsApi : ISessionIdentifierProvider
    {
        IncuCyteUserPreferences UserPrefs();
        User CurrentUser();
        IEnumerable<SearchVessel> GetFilteredScannedVessels(Int32? trayTypeID);

        IVesselViewApi VesselViewApi();
    }
}
