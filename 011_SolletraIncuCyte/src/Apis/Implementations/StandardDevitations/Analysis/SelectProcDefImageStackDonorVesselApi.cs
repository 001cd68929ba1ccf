/*
 * Adapts a base API to ISelectProcDefImageStackDonorVesselApi by fixing one ProcDef. The donor
 * vessel query passes that ProcDef to the base API; user preferences, current user, session
 * identifier and IcModel are forwarded unchanged.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Devices.Models;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Apis.Implementations.StandardDevitations.Analysis
{
    /// <summary>
    /// Implements operational part of ISelectProcDefImageStackDonorVesselApi, using ISelectProcDefImageStackDonorVesselBaseApi
    /// for some rudimentary functionality.
    /// </summary>
    public class SelectProcDefImageStackDonorVesselApi : ISelectProcDefImageStackDonorVesselApi, ISessionIdentifierProvider
    {
        #region construction, disposal
        public SelectProcDefImageStackDonorVesselApi(ISelectProcDefImageStackDonorVesselBaseApi aApi, ProcDef aProcDef)
        {
            // Only the base API is asserted; aProcDef may be null and is passed to
            // GetProcDefImageStackDonorVessels as given.
            SnAssert.NotNull(aApi);

            Api = aApi;
            ProcDef = aProcDef;
        }
        /// <summary>
        /// Both properties are private and set only in the constructor, so the ProcDef used for the
        /// query stays the same for the life of an instance.
        /// </summary>
        ISelectProcDefImageStackDonorVesselBaseApi Api  { get; set; }
        ProcDef                                    ProcDef { get; set; }
        #endregion construction, disposal

        #region functionality
        #region implement ISelectProcDefImageStackDonorVesselApi
        public IEnumerable<SearchVessel>    GetAllProcDefImageStackDonorVessels()
        {
            return Api.GetProcDefImageStackDonorVessels(ProcDef);
        }

        public IncuCyteUserPreferences  UserPrefs()
        {
            return Api.UserPrefs();
        }

        public User                     CurrentUser()
        {
            return Api.CurrentUser();
        }
        /// <summary>
        /// Also implements ISessionIdentifierProvider, so this object can be passed wherever a
        /// session identifier provider is expected.
        /// </summary>
        public string                   SessionIdentifier() // optional method
        {
            return Api.SessionIdentifier();
        }

        public IcModel GetIcModel()
        {
            return Api.GetIcModel();
        }
        #endregion
        #endregion functionality
    }
}
