/*
 * Forwards a single usage entry to UtilityServices, running the call inside the base class's
 * RetryableDo.
 */
using Solletra.Messaging.WebServices;
using Solletra.IO;
using Solletra.Messaging;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
	public class AddUsageEntryReq : WebServicesRequest
	{
		public AddUsageEntryResp Do( UsageEntry entry )
		{
			return RetryableDo( () =>
			{
				return UtilityServices.AddUsageEntry( entry );
			}
			);
		}
	}
}
