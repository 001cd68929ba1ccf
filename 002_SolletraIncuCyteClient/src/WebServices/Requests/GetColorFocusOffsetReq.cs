/*
 * Defines a web API request only through its two route parts, "filtermodule" and
 * "colorfocusoffset", which override members of WebApiRequest.
 */
using Solletra.IO;
using Solletra.Messaging;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
	public class GetColorFocusOffsetReq : WebApiRequest
	{
		public override string RoutePrefix
		{
			get { return "filtermodule"; }
		}

		public override string RouteSuffex
		{
			get { return "colorfocusoffset"; }
		}
	}
}
