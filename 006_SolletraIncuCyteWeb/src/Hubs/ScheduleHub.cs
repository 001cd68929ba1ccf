using System.Threading.Tasks;
using Solletra.IncuCyte.Hubs;
using Solletra.IncuCyte.Hubs.Clients;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Web.Hubs.Managers;

namespace Solletra.IncuCyte.Web.Hubs
{
    /// <summary>
    /// Initial pull of the schedule set; later changes are pushed by ScheduleHubManager, which starts
    /// listening when the first client connects.
    /// </summary>
    public class ScheduleHub : SnHub<IScheduleHubClient>, IScheduleHub
    {
        public WebResponse<ScheduleSetState> GetCurrentScheduleSet()
        {
            return ScheduleHubManager.Instance.GetCurrentScheduleSet();
        }

        public override Task OnConnected()
        {
            var manager = ScheduleHubManager.Instance;
            return base.OnConnected();
        }
    }
}
