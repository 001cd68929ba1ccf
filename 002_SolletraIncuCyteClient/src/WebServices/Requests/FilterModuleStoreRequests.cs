using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solletra.IncuCyte.Client.Services.Requests;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Client for the filter module REST routes, unlike the retrying SOAP wrappers in this
    /// namespace; every route is built under BaseApiRoute.
    /// </summary>
    public class FilterModuleStoreRequests : RequestBase
    {
        /// <summary>
        /// Prefix shared by every route below; changing it moves all filter module calls at once.
        /// </summary>
        private const string BaseApiRoute = "filtermodule";
        
        public FilterModuleStoreRequests(WebApiRequestHandler requestHandler) : base(requestHandler)
        {
        }

        /// <summary>
        /// Checks for New Filter Module.
        /// </summary>
        /// <returns>Expected and detected cube state.</returns>
        public async Task<ExpectedAndDetectedCubeState> CheckForNewFilterModule()
        {
            // Returns only Data, so any status or error information the handler's result carries
            // is dropped here.
            var result = await RequestHandler.PerformGetAll<ExpectedAndDetectedCubeState>(
                $"{BaseApiRoute}/checkfiltermodule");
            return result.Data;
        }

        /// <summary>
        /// Reset Device For New Filter Module.
        /// </summary>
        /// <returns>True or False.</returns>
        public async Task<bool> ResetDeviceForNewFilterModule(int userID)
        {
            // The user ID is placed in the URL path, and the POST sends no body.
            var result = await RequestHandler.PerformPost<bool>(
                $"{BaseApiRoute}/resetdevice/{userID}");
            return result.Data;
        }

        /// <summary>
        /// Signal Optics Check.
        /// </summary>
        /// <returns>True or False.</returns>
        public async Task<bool> SignalOpticsCheck()
        {
            // A POST with no body; the boolean outcome comes back from the device in Data.
            var result = await RequestHandler.PerformPost<bool>(
                $"{BaseApiRoute}/signalopticscheck");
            return result.Data;
        }

        /// <summary>
        /// Gets the acquisitions compatible with the filter module.
        /// </summary>
        /// <returns>List of acquisition type support data.</returns>
        public async Task<List<AcquisitionTypeSupportData>> GetFilterModuleCompatibleAcquistions()
        {
            // Read as an array and then copied into a List; ToList throws if Data is null.
            var result = await RequestHandler.PerformGetAll<AcquisitionTypeSupportData[]>(
                $"{BaseApiRoute}/getfiltermodulecompatibleacquisitions");
            return result.Data.ToList();
        }
    }
}
