/*
 * Answers three licensing queries over HTTP POST, each reading one value from the licenses of a
 * device opened for that request alone and disposed before the reply. Every action wraps the value
 * in a WebResponse and always returns Ok. A failure while opening the device or reading the value
 * is handed to the response's Exception method instead of escaping, so a caller tells success from
 * failure by the response body, not by the HTTP status.
 */
using System;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Web.Http;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Services;
using System.Web;
using System.Web.Http.Description;
using Solletra.IncuCyte.WebServices.WebApiRequests;
using Solletra.IncuCyte.Repositories.Locals;
using System.Net;

namespace Solletra.IncuCyte.Web.Controllers.Api.Licensing
{
    /// <summary>
    /// The license controller.
    /// </summary>
    [RoutePrefix("api/Licensing")]
    public class LicenseController : SnApiController
    {
        #region Controller methods

        /// <summary>
        /// Gets the ic edition.
        /// </summary>
        /// <returns>Ok status and the response.</returns>
        [Route("GetIcEdition")]
        [HttpPost]
        public IHttpActionResult GetIcEdition()
        {
            var response = new WebResponse<IcEditionCode>();

            try
            {
                // The using block disposes the device even when reading the licenses throws, so no
                // device outlives the request.
                using (var device = Device())
                {
                    IcEditionCode editionCode = device.Licenses.IcEdition.Code;
                    response.Data = editionCode;
                }
            }
            catch (Exception ex)
            {
                response.Exception(ex);
            }

            return Ok(response);
        }

        /// <summary>
        /// Gets the is licensing valid flag.
        /// </summary>
        /// <returns>Ok status and the response.</returns>
        [Route("GetIsLicensingValid")]
        [HttpPost]
        public IHttpActionResult GetIsLicensingValid()
        {
            var response = new WebResponse<bool>();

            try
            {
                using (var device = Device())
                {
                    // These actions only read, so none of them calls Commit, unlike the writing
                    // actions of the other controllers.
                    bool isLicensingValidValue = device.Licenses.IsLicensingValid;
                    response.Data = isLicensingValidValue;
                }
            }
            catch (Exception ex)
            {
                response.Exception(ex);
            }

            return Ok(response);
        }


        /// <summary>
        /// Gets the SNA feature flag.
        /// </summary>
        /// <returns>Ok status and the response.</returns>
        [Route("IsSnaAnyColorCapable")]
        [HttpPost]
        public IHttpActionResult IsSnaAnyColorCapable()
        {
            var response = new WebResponse<bool>();

            try
            {
                using (var device = Device())
                {
                    bool snaAnyColor = device.Licenses.SnaAnyColor;
                    response.Data = snaAnyColor;
                }
            }
            catch (Exception ex)
            {
                // Data is assigned only after the read succeeds, so on failure the response
                // carries the recorded exception and no flag read from the device.
                response.Exception(ex);
            }

            return Ok(response);
        }

        #endregion
    }
}
