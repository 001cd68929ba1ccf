/*
 * Requests the ultra-light scan record for one DateTime from Services, running the call inside
 * RetryableDo and returning the response unchanged.
 */
using System;
using Solletra.Diagnostics;
using Solletra.IncuCyte.Client.StandardWebServices;
using Solletra.Messaging.WebServices;
using Solletra.IO;
using Solletra.Messaging;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
	public class GetScanUltraLightReq : WebServicesRequest
	{
		public GetScanUltraLightResp Do( DateTime dt )
		{
			return RetryableDo( () =>
			{
				return Services.GetScanUltraLight( dt );
			}
			);
		}
	}
}
