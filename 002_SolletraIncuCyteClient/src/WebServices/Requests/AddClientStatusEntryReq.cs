/*
 * Sends one client status entry to UtilityServices. The call is passed as a delegate and runs
 * inside RetryableDo.
 */
using Solletra.Messaging.WebServices;
using Solletra.IO;
using Solletra.Messaging;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
	public class AddClientStatusEntryReq : WebServicesRequest
	{
		public AddClientStatusEntryResp Do( ClientStatusEntry entry )
		{
			return RetryableDo( () =>
			{
				return UtilityServices.AddClientStatusEntry( entry );
			}
			);
		}
	}
}
