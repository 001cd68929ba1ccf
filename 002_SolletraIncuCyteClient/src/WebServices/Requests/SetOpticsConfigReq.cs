/*
 * Sets the optics configuration through Services from a cube id, an optional objID and a user id,
 * all forwarded unchanged inside RetryableDo.
 */
using Solletra.Diagnostics;
using Solletra.IncuCyte.Client.StandardWebServices;
using Solletra.Messaging.WebServices;
using Solletra.IO;
using Solletra.Messaging;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
	public class SetOpticsConfigReq : WebServicesRequest
	{
		public SetOpticsConfigResp Do( int cubeID, int? objID, int userID )
		{
			return RetryableDo( () =>
			{
				return Services.SetOpticsConfig( cubeID, objID, userID );
			}
			);
		}
	}
}
