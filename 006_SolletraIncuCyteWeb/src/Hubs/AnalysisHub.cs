using System.Threading.Tasks;
using Solletra.IncuCyte.Hubs.Clients;
using Solletra.IncuCyte.Web.Hubs.Managers;

namespace Solletra.IncuCyte.Web.Hubs
{
    /// <summary>
    /// Push only: AnalysisHubManager sends running-analysis changes and starts listening when the
    /// first client connects.
    /// </summary>
    public class AnalysisHub : SnHub<IAnalysisHubClient>
    {
        public override Task OnConnected()
        {
            var manager = AnalysisHubManager.Instance;
            return base.OnConnected();
        }
    }
}
