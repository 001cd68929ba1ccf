/*
 * Declares two donor vessel contracts that share the preferences, user and IcModel members and the
 * inherited SessionIdentifier. They differ only in the vessel query.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Devices.Models;

using Solletra.IncuCyte.Models.Domain.Schedules;

namespace Solletra.IncuCyte.Apis
{
    public interface ISelectProcDefImageStackDonorVesselApi : ISessionIdentifierProvider
    {
        IEnumerable<SearchVessel> GetAllProcDefImageStackDonorVessels();
        IncuCyteUserPreferences UserPrefs();
        User CurrentUser();
        IcModel GetIcModel();
    }

    public interface ISelectProcDefImageStackDonorVesselBaseApi : ISessionIdentifierProvider
    {
        /// <summary>
        /// The base variant takes a ProcDef to scope its donor list, while the first variant's
        /// query takes no argument.
        /// </summary>
        IEnumerable<SearchVessel> GetProcDefImageStackDonorVessels(ProcDef val);
        IncuCyteUserPreferences UserPrefs();
        User CurrentUser();
        IcModel GetIcModel();
    }
}
