/*
 * Forwards a CSV file's bytes and its compressed flag unchanged to
 * UtilityServices.AddUsageEntries, running the call inside RetryableDo.
 */
using Solletra.Messaging.WebServices;
using Solletra.IO;
using Solletra.Messaging;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
	public class AddUsageEntriesReq : WebServicesRequest
	{
		public AddUsageEntriesResp Do( byte[] csvFile, bool compressed )
		{
			return RetryableDo( () =>
			{
				return UtilityServices.AddUsageEntries( csvFile, compressed );
			}
			);
		}
	}
}
