/*
 * Sends a user's login state to the utility API's connect route through the inherited request
 * handler and returns the reply's Data as a ConnectState.
 */
namespace Solletra.IncuCyte.Client.Services.Requests
{
    using System.Threading.Tasks;

    using Solletra.IncuCyte.Models.Devices;
    using Solletra.IncuCyte.Models.Domain.Users;

    /// <summary>
    ///     Client-side requests pertaining to the IcADM utility.
    /// </summary>
    public class UtilityRequests : RequestBase
    {
        #region Constants

        private const string BaseApiRoute = "utils";

        #endregion

        #region Constructors and Destructors

        public UtilityRequests(WebApiRequestHandler requestHandler)
            : base(requestHandler)
        {
        }

        #endregion

        #region Public Methods and Operators

        public async Task<ConnectState> ConnectAndLogin(UserLoginState user)
        {
            // The route is a literal under the utils prefix, and only Data is taken from the
            // response.
            var state = (await this.RequestHandler.PerformPost<ConnectState>("utils/connect", user)).Data;
            return state;
        }

        #endregion
    }
}
