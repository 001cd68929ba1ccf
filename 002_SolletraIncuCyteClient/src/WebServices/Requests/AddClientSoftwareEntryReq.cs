/*
 * Sends one client software entry to UtilityServices. The call is passed as a delegate, so it runs
 * inside the base class's RetryableDo.
 */
using Solletra.Messaging.WebServices;
using Solletra.IO;
using Solletra.Messaging;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
	public class AddClientSoftwareEntryReq : WebServicesRequest
	{
		public AddClientSoftwareEntryResp Do( ClientSoftwareEntry entry )
		{
			return RetryableDo( () =>
			{
				return UtilityServices.AddClientSoftwareEntry( entry );
			}
			);
		}
	}
}
