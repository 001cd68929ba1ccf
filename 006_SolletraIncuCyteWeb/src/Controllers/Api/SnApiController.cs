/*
 * Base class for the API controllers that hands out device servers: each call builds a new
 * IncuCyteDeviceServer, and the no-argument form passes a null job ID.
 */
using Solletra.IncuCyte.Server;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace Solletra.IncuCyte.Web.Controllers.Api
{
    public class SnApiController : ApiController
    {
        protected IncuCyteDeviceServer Device(int? jobID)
        {
            return new IncuCyteDeviceServer(jobID);
        }

        protected IncuCyteDeviceServer Device()
        {
            return Device(null);
        }
    }
}
