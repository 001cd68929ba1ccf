/*
 * Queries the vessel search endpoints of the web API through the handler inherited from
 * RequestBase. The three parameterless methods issue GET-all calls with Json format. The two
 * methods that take input post it as the request body, with Bson and Json format arguments. Each
 * method awaits its call and returns only the result's Data.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solletra.Diagnostics;
using Solletra.IncuCyte.Client.WebServices;
using Solletra.Messaging.WebServices;

using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IO;
using Solletra.Messaging;

namespace Solletra.IncuCyte.Client.Services.Requests
{
	public class SearchVesselStoreRequests : RequestBase
	{
		private const string BaseApiRoute = "search/vessel";

		public SearchVesselStoreRequests( WebApiRequestHandler requestHandler )
			: base( requestHandler )
		{ }

		public async Task<VesselSearchState> GetAllSearchVesselsWithLastScan()
		{
			// Every route in this class is spelled out in full under "search/vessel/", so each
			// method's path can be changed on its own.
			var result = await RequestHandler.PerformGetAll<VesselSearchState>( "search/vessel/lastscan", WebApiRequestHandler.WebApiFormat.Json );

			return result.Data;
		}

		public async Task<VesselJobSearchState> GetAllSearchVesselJobsWithLastScan()
		{
			var result = await RequestHandler.PerformGetAll<VesselJobSearchState>( "search/vessel/lastscanwithjobs", WebApiRequestHandler.WebApiFormat.Json );

			return result.Data;
		}

		public async Task<VesselJobSearchState> GetAllSearchVesselJobs()
		{
			var result = await RequestHandler.PerformGetAll<VesselJobSearchState>( "search/vessel/withjobs", WebApiRequestHandler.WebApiFormat.Json );

			return result.Data;
		}

		public async Task<List<SearchVessel>> GetAllRestorableVessels( OpticsConfigState opticsConfig )
		{
			// The optics configuration is posted as the body, and the reply is read as a list of
			// SearchVessel items.
			var result = await RequestHandler.PerformPost<List<SearchVessel>>( "search/vessel/restore", opticsConfig,
				WebApiRequestHandler.WebApiFormat.Bson,
				WebApiRequestHandler.WebApiFormat.Json );

			return result.Data;
		}

		public async Task<CopyFromCurrentScheduleInfo> GetCopyFromCurrentScheduleInfo( int repeatingScheduleId )
		{
			// The repeating schedule id is sent as the request body rather than as part of the
			// route.
			var result = await RequestHandler.PerformPost<CopyFromCurrentScheduleInfo>( "search/vessel/inschedule", repeatingScheduleId,
				WebApiRequestHandler.WebApiFormat.Bson,
				WebApiRequestHandler.WebApiFormat.Json );

			return result.Data;
		}
	}
}
