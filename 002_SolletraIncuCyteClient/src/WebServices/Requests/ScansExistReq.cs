/*
 * Calls Services.ScansExist through RetryableDo by passing the method group directly, which
 * behaves like a lambda that calls it.
 */
using Solletra.Diagnostics;
using Solletra.IncuCyte.Client.StandardWebServices;
using Solletra.Messaging.WebServices;
using Solletra.IO;
using Solletra.Messaging;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
	public class ScansExistReq : WebServicesRequest
	{
		public ScansExistResp Do()
		{
			return RetryableDo( Services.ScansExist );
		}
	}
}
