using Solletra.Data;
using Solletra.Data.Collections;
using Solletra.Data.Collections.Spec;
using Solletra.Data.Spec;
using Solletra.Data.Spec.Exceptions;
using Solletra.Diagnostics;
using Solletra.Essentials;
using Solletra.Exceptions;
using Solletra.IncuCyte.Client.StandardWebServices;
using Solletra.Messaging.WebServices;
using Solletra.Threading;
using Solletra.Time;
using Solletra.IO;
using Solletra.Messaging;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
	/// <summary>
	/// Reads the optics configuration of the current schedule, retried on failure.
	/// </summary>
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
