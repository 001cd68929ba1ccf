using System;
using Solletra.Messaging.WebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
	/// <summary>
	/// One archive-job service call that has no wrapper of its own, run like the others inside
	/// RetryableDo.
	/// </summary>
	public class ArchiveJobServiceReq : WebServicesRequest
	{
		public T Do<T>( Func<ArchiveJobWebServices.ArchiveJobs, T> call ) where T : IWebServicesResponse
		{
			return RetryableDo( () => call( ArchiveJobServices ) );
		}
	}
}
