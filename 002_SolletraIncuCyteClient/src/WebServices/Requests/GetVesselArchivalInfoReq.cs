using Solletra.Data;
using Solletra.Data.Collections;
using Solletra.Data.Collections.Spec;
using Solletra.Data.Spec;
using Solletra.Data.Spec.Exceptions;
using Solletra.Diagnostics;
using Solletra.Essentials;
using Solletra.Exceptions;
using Solletra.IncuCyte.Client.StandardWebServices;
using Solletra.Messaging.WebServices;
using Solletra.Threading;
using Solletra.Time;
using Solletra.IO;
using Solletra.Messaging;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
	/// <summary>
	/// Fetches archival info for many vessels in one call; the id array is sent as given.
	/// </summary>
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
