/*
 * Sends schedule reads and writes to the web API through the request handler inherited from
 * RequestBase. Each method awaits one handler call and returns only the Data of its result, so
 * callers never see the surrounding wrapper. Most routes are built from the "schedule" prefix held
 * in BaseApiRoute.
 */
using System;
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
	public class ScheduleStoreRequests : RequestBase
	{
		private const string BaseApiRoute = "schedule";

		public ScheduleStoreRequests( WebApiRequestHandler requestHandler )
			: base( requestHandler )
		{ }

		public async Task<ApplyScheduleResult> ApplyRepeatingSchedule( RepeatingScheduleApplyState schedule, bool applyEvenOutdated )
		{
			// The flag is formatted into the route, so true gives "schedule/repeating/True" and
			// false gives "schedule/repeating/False". The schedule itself goes in the request
			// body, with Bson and Json as the format arguments.
			var result = await RequestHandler.PerformPost<ApplyScheduleResult>(
				string.Format( "{0}/repeating/{1}", BaseApiRoute, applyEvenOutdated ),
				schedule,
				WebApiRequestHandler.WebApiFormat.Bson,
				WebApiRequestHandler.WebApiFormat.Json );

			return result.Data;
		}

		public async Task<ApplyScheduleResult> ApplyOnDemandSchedule( OnDemandScheduleApplyState schedule, bool applyEvenOutdated )
		{
			var result = await RequestHandler.PerformPost<ApplyScheduleResult>(
				string.Format( "{0}/ondemand/{1}", BaseApiRoute, applyEvenOutdated ),
				schedule,
				WebApiRequestHandler.WebApiFormat.Bson,
				WebApiRequestHandler.WebApiFormat.Json );

			return result.Data;
		}

		public async Task<ScheduleSetState> GetScheduleSet()
		{
			// Only one format argument, Json, is passed here, unlike the two used by the POST
			// methods.
			var result = await RequestHandler.PerformGetAll<ScheduleSetState>( BaseApiRoute, WebApiRequestHandler.WebApiFormat.Json );

			return result.Data;
		}

		public async Task<Restore24ScheduleVesselState> GetRestoredVessel( int vesselId )
		{
			// The route is written out in full instead of being built from BaseApiRoute, so
			// changing that constant does not move this call.
			var result = await RequestHandler.PerformGet<Restore24ScheduleVesselState>( "schedule/restoredvessel", vesselId, WebApiRequestHandler.WebApiFormat.Bson );

			return result.Data;
		}
	}
}
