/*
 * Sends one client connect entry to UtilityServices. The call is passed as a delegate, so it runs
 * inside the base class's RetryableDo.
 */
using Solletra.Messaging.WebServices;
using Solletra.IO;
using Solletra.Messaging;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
	public class AddClientConnectEntryReq : WebServicesRequest
	{
		public AddClientConnectEntryResp Do( ClientConnectEntry entry )
		{
			return RetryableDo( () =>
			{
				return UtilityServices.AddClientConnectEntry( entry );
			}
			);
		}
	}
}
