/*
 * Sends updated vessel documentation together with the preUpdateBaseline state in one Services
 * call. Both are forwarded unchanged inside RetryableDo, and the service's response is returned.
 */
using Solletra.Diagnostics;
using Solletra.IncuCyte.Client.StandardWebServices;
using Solletra.Messaging.WebServices;
using Solletra.IO;
using Solletra.Messaging;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
	public class UpdateDocumentationReq : WebServicesRequest
	{
		public UpdateDocumentationResp Do( VesselDocumentationState v, VesselDocumentationState preUpdateBaseline )
		{
			return RetryableDo( () =>
			{
				return Services.UpdateDocumentation( v, preUpdateBaseline );
			}
			);
		}
	}
}
