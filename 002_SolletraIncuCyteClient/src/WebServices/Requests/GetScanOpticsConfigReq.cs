/*
 * Unlike the other requests here, derives from WebApiRequest and has no Do method. It only
 * overrides RoutePrefix and RouteSuffex with fixed strings. Any use of those routes is left to the
 * base class.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetScanOpticsConfigReq : WebApiRequest
    {
        public override string RoutePrefix
        {
            get { return "Images"; }
        }

        public override string RouteSuffex
        {
            get { return "scanopticsconfig"; }
        }
    }
}
