/*
 * Fetches the current schedule's optics configuration from Services with no arguments, running the
 * call inside RetryableDo and returning the response unchanged.
 */
using Solletra.Diagnostics;
using Solletra.IncuCyte.Client.StandardWebServices;
using Solletra.Messaging.WebServices;
using Solletra.IO;
using Solletra.Messaging;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
	public class GetCurrentScheduleOpticsConfigReq : WebServicesRequest
	{
		public GetCurrentScheduleOpticsConfigResp Do()
		{
			return RetryableDo( () =>
			{
				return Services.GetCurrentScheduleOpticsConfig();
			}
			);
		}
	}
}
