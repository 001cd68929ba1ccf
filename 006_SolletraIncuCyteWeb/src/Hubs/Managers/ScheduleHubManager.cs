/*
 * Rebroadcasts the full schedule set to all clients when a vessel's immutable properties change or
 * its schedule duration expires. The single lazily created instance subscribes both events to one
 * handler. The handler reads through a disposable device server and wraps failures in the
 * response.
 */
using Microsoft.AspNet.SignalR.Hubs;
using Solletra.IncuCyte.Hubs.Clients;
using Solletra.IncuCyte.Models.Data.Notifications;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Services;
using System;

namespace Solletra.IncuCyte.Web.Hubs.Managers
{
    public class ScheduleHubManager : HubManager<ScheduleHub, IScheduleHubClient>
    {
        private static readonly Lazy<ScheduleHubManager> _instance = new Lazy<ScheduleHubManager>(() => new ScheduleHubManager());
 
        private ScheduleHubManager()
        {
            VesselNotification.Instance.VesselImmutablesOnChanged += OnKeyVesselPropertyChanged;
            // Both events lead to the same full reread, so the client cannot tell which one fired.
            VesselNotification.Instance.ScheduleDurationExpiredChanged += OnKeyVesselPropertyChanged;
        }

        public static ScheduleHubManager Instance 
        {
            get { return _instance.Value; }
        }

        public WebResponse<ScheduleSetState> GetCurrentScheduleSet()
        {
            var response = new WebResponse<ScheduleSetState>();
            try
            {
                // The device server is disposed right after the single read.
                using (var device = Device())
                    response.Data = device.Schedules.GetScheduleSet();
            }
            catch (Exception ex)
            {
                // The failure is recorded in the response, which the handler still broadcasts.
                response.Exception(ex);
            }
            return response;
        }

        private void OnKeyVesselPropertyChanged(object sender, EventArgs e)
        {
            var response = GetCurrentScheduleSet();
            Clients.All.NotifyScheduleChanged(response);
        }
    }
}
