using System;
using System.IO;
using System.Net.Http.Formatting;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Description;
using Solletra.IncuCyte.Models.Services;
using Solletra.IO;

namespace Solletra.IncuCyte.Web.Controllers.Api.Device
{
    /// <summary>
    /// The general store's Web API routes. The client posts their parameters and asks for the answer as
    /// BSON, which this controller reads and writes besides JSON.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    [RoutePrefix("api/General")]
    [GeneralController.Bson]
    public class GeneralController : SnApiController
    {
        /// <summary>
        /// The scan's diagnostics file (Diag.zip in the scan's folder); no data when the scan has none
        /// (an empty array is not written: Mono's response stream refuses a write of no bytes).
        /// </summary>
        [Route("GetDiagnostics"), HttpPost]
        public IHttpActionResult GetDiagnostics(GetDiagnosticsReqParams parm)
        {
            var response = new WebResponse<byte[]>();
            try
            {
                using (var server = Device())
                {
                    var file = Path.Combine(server.SpecialIO.FormScanFolderPath(parm.ScanDateTime), IncuCyteConstants.PathlessFileNames.Diagnostics);
                    if (File.Exists(file))
                        response.Data = SystemDataRetriever.One.GetBytes(new Uri(Path.GetFullPath(file)).AbsoluteUri, parm.RetrySpec ?? new RetrySpec());
                }
            }
            catch (Exception e)
            {
                response.Exception(e);
            }
            return Ok(response);
        }

        /// <summary>
        /// The scan pass whose diagnostics are wanted, and how the device retries reading them.
        /// </summary>
        public class GetDiagnosticsReqParams
        {
            public DateTime ScanDateTime { get; set; }
            public RetrySpec RetrySpec { get; set; }
        }

        [AttributeUsage(AttributeTargets.Class)]
        public class BsonAttribute : Attribute, IControllerConfiguration
        {
            public void Initialize(HttpControllerSettings controllerSettings, HttpControllerDescriptor controllerDescriptor)
            {
                controllerSettings.Formatters.Add(new BsonMediaTypeFormatter());
            }
        }
    }
}
