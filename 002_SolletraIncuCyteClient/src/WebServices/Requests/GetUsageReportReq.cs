/*
 * Requests a usage report from UtilityServices for one client GUID, row count and XML indent
 * value, all forwarded unchanged inside RetryableDo.
 */
using Solletra.Messaging.WebServices;
using Solletra.IO;
using Solletra.Messaging;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
	public class GetUsageReportReq : WebServicesRequest
	{
		public GetUsageReportResp Do( string clientGuid, int numberOfRows, int xmlIndent )
		{
			return RetryableDo( () =>
			{
				return UtilityServices.GetUsageReport( clientGuid, numberOfRows, xmlIndent );
			}
			);
		}
	}
}
