namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using System;

    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to determine whether an Incucyte controller version is able to be updated using this client. </summary>
    public class IsValidControllerUpdateVersionReq : WebServicesRequest
    {
        /// <summary> Performs the  Do request operation. </summary>
        /// <param name="updaterVersion"> The installer version. </param>
        /// <param name="updaterProductVersion"> The installer product version string. </param>
        /// <returns> The response. </returns>
        public IsValidControllerUpdateVersionResp Do(Version updaterVersion, string updaterProductVersion)
        {
            // System.Version reports Build and Revision as -1 when they were not set. For example,
            // new Version(2, 1) sends 2, 1, -1, -1. A null updaterVersion throws only when the
            // lambda runs inside RetryableDo.
            return this.RetryableDo(
                () => this.Services.IsValidControllerUpdateVersion(
                    updaterVersion.Major,
                    updaterVersion.Minor,
                    updaterVersion.Build,
                    updaterVersion.Revision,
                    updaterProductVersion));
        }
    }
}
