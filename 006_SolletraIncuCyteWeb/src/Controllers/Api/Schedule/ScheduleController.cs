/*
 * Applies and reads scan schedules under api/schedule. Every action opens a device session via
 * Device(), calls that session's Schedules service and returns a WebResponse with HTTP 200, with
 * any exception recorded on the response rather than thrown. The two apply actions follow one
 * pattern: they leave schedules alone while automation mode is supported and enabled, and
 * otherwise apply the posted state and call Commit on the same session only when the result type
 * says the schedule was applied.
 */
using System;
using System.Web.Http;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Server;

namespace Solletra.IncuCyte.Web.Controllers.Api.Schedule
{
    [RoutePrefix("api/schedule")]
    public class ScheduleController : SnApiController
    {
        #region serverMethods
        [Route("repeating/{applyEvenOutdated}"), HttpPost]
        public IHttpActionResult ApplyRepeatingSchedule(RepeatingScheduleApplyState s, bool applyEvenOutdated)
        {
            var response = new WebResponse<ApplyScheduleResult>();

            try
            {
                using (var server = Device())
                {
                    // While automation mode is on, no apply is attempted: the caller gets a result
                    // whose type is AutomationModeEnabled, and nothing is committed.
                    if (server.Automation.AutomationModeSupportedAndEnabled())
                    {
                        response.Data = new ApplyScheduleResult {ResultType = ApplyScheduleResultTypeCode.AutomationModeEnabled};
                    }
                    else
                    {
                        // applyEvenOutdated comes from the route segment and is passed to Apply
                        // unchanged, so the Schedules service decides what it allows.
                        response.Data = server.Schedules.Apply(s, applyEvenOutdated);
                        // Commit runs only for result types that ScheduleApplied accepts, so any
                        // other outcome returned by Apply ends the session without committing.
                        if (response.Data.ResultType.ScheduleApplied())
                        {
                            server.Commit();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                response.Exception(e);
            }

            return Ok(response);
        }

        [Route("ondemand/{applyEvenOutdated}"), HttpPost]
        public IHttpActionResult ApplyOnDemandSchedule(OnDemandScheduleApplyState s, bool applyEvenOutdated)
        {
            var response = new WebResponse<ApplyScheduleResult>();

            try
            {
                using (var server = Device())
                {
                    // Uses the same automation guard and commit rule as the repeating action; only
                    // the posted state type differs.
                    if (server.Automation.AutomationModeSupportedAndEnabled())
                    {
                        response.Data = new ApplyScheduleResult { ResultType = ApplyScheduleResultTypeCode.AutomationModeEnabled };
                    }
                    else
                    {
                        response.Data = server.Schedules.Apply(s, applyEvenOutdated);
                        if (response.Data.ResultType.ScheduleApplied())
                        {
                            server.Commit();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                response.Exception(e);
            }

            return Ok(response);
        }

        [Route(""), HttpGet]
        public IHttpActionResult GetScheduleSet()
        {
            var response = new WebResponse<ScheduleSetState>();

            try
            {
                using (var server = Device())
                {
                    response.Data = server.Schedules.GetScheduleSet();
                }
            }
            catch (Exception e)
            {
                response.Exception(e);
            }

            return Ok(response);
        }

        [Route("restoredvessel/{vesselId}"), HttpGet]
        public IHttpActionResult GetRestoredScheduleVessel(int vesselId)
        {
            var response = new WebResponse<Restore24ScheduleVesselState>();

            try
            {
                using (var server = Device())
                {
                    // vesselId is bound from the route, and the lookup and any handling of an
                    // unknown id happen in the Schedules service.
                    response.Data = server.Schedules.GetRestoredScheduleVessel(vesselId);
                }
            }
            catch (Exception e)
            {
                response.Exception(e);
            }

            return Ok(response);
        }
        #endregion
    }
}
