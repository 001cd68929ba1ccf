namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using System;

    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to return image stack sets that will accept image stacks that come from a specific vessel design and have the specified criteria. </summary>
    public class GetStackAcceptingStackSetsReq : WebServicesRequest
    {
        /// <summary> Performs the  Do request operation. </summary>
        /// <param name="cubeID"> The ID of the cube from which the image-stack-set criteria is obtained, and which is the criteria's first level destination. </param>
        /// <param name="obj"> The objective magnification that will be used to produce image stacks that might be added. </param>
        /// <param name="jt"> Type of the job. </param>
        /// <param name="previewsChips"> If the image stacks to be added are intended to be previewed as chips. </param>
        /// <param name="p"> Specification for the non-existent Phase channel. May contain a 'none' code, but must not be null. </param>
        /// <param name="c1">
        ///     Specification for Color 1 channel. May contain a 'none' code, but must not be null.
        ///     </param>
        /// <param name="c2">
        ///     Specification for Color 2 channel. May contain a 'none' code, but must not be null.
        ///     </param>
        /// <param name="userID"> ID of the user requesting the obtaining. May be <c>null</c>. </param>
        /// <param name="imageSize"> The imaging size of the vessel to be scanned. </param>
        /// <returns> The response. </returns>
        public GetStackAcceptingStackSetsResp Do(
            int cubeID,
            ObjectiveState obj,
            JobTypeCode jt,
            bool previewsChips,
            PhaseChannelCoreSpecState p,
            Color1ChannelCoreSpecState c1,
            Color2ChannelCoreSpecState c2,
            int? userID,
            ImageSize imageSize)
        {
            // All nine arguments are captured once and forwarded in the same order on every run.
            // Nothing here checks the channel specs for null; they reach the service as given. A
            // null userID is passed through as null rather than replaced with a default, and
            // cubeID is not checked either.
            return this.RetryableDo(() => this.Services.GetStackAcceptingStackSets(cubeID, obj, jt, previewsChips, p, c1, c2, userID, imageSize));
        }
    }
}
