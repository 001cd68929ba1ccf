using System.Threading.Tasks;
using Solletra.IncuCyte.Hubs;
using Solletra.IncuCyte.Hubs.Clients;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Web.Hubs.Managers;

namespace Solletra.IncuCyte.Web.Hubs
{
    /// <summary>
    /// Counts connected users by the user name each connection sends in its query string, and warns
    /// the other connections of a software update.
    /// </summary>
    public class UserHub : SnHub<IUserHubClient>, IUserHub
    {
        public WebResponse WarnOfSoftwareUpdate(string userName)
        {
            return UserHubManager.Instance.WarnOfSoftwareUpdate(userName, Context.ConnectionId);
        }

        public WebResponse<int> GetConnectedUserCount()
        {
            return UserHubManager.Instance.GetConnectedUserCount();
        }

        public override Task OnConnected()
        {
            UserHubManager.Instance.AddConnectedUser(Context.ConnectionId, Context.QueryString[IncuCyteConstants.Hubs.User.QueryParameters.UserName]);
            return base.OnConnected();
        }

        public override Task OnDisconnected(bool stopCalled)
        {
            UserHubManager.Instance.RemoveConnectedUser(Context.ConnectionId);
            return base.OnDisconnected(stopCalled);
        }
    }
}
