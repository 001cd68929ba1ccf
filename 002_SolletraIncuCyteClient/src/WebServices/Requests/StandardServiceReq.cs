using System;
using Solletra.Messaging.WebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
	/// <summary>
	/// One Standard service call that has no wrapper of its own, run like the others inside
	/// RetryableDo.
	/// </summary>
	public class StandardServiceReq : WebServicesRequest
	{
		public T Do<T>( Func<StandardWebServices.Standard, T> call ) where T : IWebServicesResponse
		{
			return RetryableDo( () => call( Services ) );
		}
	}
}
