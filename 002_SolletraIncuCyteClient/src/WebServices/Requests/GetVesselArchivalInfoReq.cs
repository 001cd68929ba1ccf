/*
 * Looks up archival information for a batch of vessels in one Services call, forwarding the id
 * array unchanged inside the base class's RetryableDo.
 */
using Solletra.Diagnostics;
using Solletra.IncuCyte.Client.StandardWebServices;
using Solletra.Messaging.WebServices;
using Solletra.IO;
using Solletra.Messaging;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
	public class GetVesselArchivalInfoReq : WebServicesRequest
	{
		public GetVesselArchivalInfoResp Do( int[] vesselIds )
		{
			return RetryableDo( () =>
			{
				return Services.GetVesselArchivalInfo( vesselIds );
			}
			);
		}
	}
}
