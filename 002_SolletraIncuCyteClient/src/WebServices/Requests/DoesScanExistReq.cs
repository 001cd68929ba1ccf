/*
 * Asks Services whether a scan exists for the given DateTime, running the call inside the base
 * class's RetryableDo and returning its response.
 */
using System;
using Solletra.Diagnostics;
using Solletra.IncuCyte.Client.StandardWebServices;
using Solletra.Messaging.WebServices;
using Solletra.IO;
using Solletra.Messaging;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
	public class DoesScanExistReq : WebServicesRequest
	{
		public DoesScanExistResp Do( DateTime dt )
		{
			return RetryableDo( () =>
			{
				return Services.DoesScanExist( dt );
			}
			);
		}
	}
}
