/*
 * Opens two hub connections that share one username query value, then closes them in reverse
 * order. The test asserts nothing, so it passes as long as none of the four awaited hub calls
 * throws.
 */
using System.Collections.Specialized;
using Microsoft.AspNet.SignalR;
using Solletra.IncuCyte.Web.Hubs;
using Xunit;

namespace Solletra.IncuCyte.Web.Tests
{
    /// <summary>The chat hub's connections, as a browser tab opens and closes them with its user name.</summary>
    public class ChatHubTests
    {
        [Fact]
        public void A_second_tab_of_the_same_user_connects_and_disconnects()
        {
            var query = new NameValueCollection { { "username", "tabs-user" } };
            new ChatHub { Context = new HubCallerContext("tab1", query) }.OnConnected().Wait();
            new ChatHub { Context = new HubCallerContext("tab2", query) }.OnConnected().Wait();

            // tab2 disconnects while tab1 of the same user is still connected.
            new ChatHub { Context = new HubCallerContext("tab2", query) }.OnDisconnected(true).Wait();
            new ChatHub { Context = new HubCallerContext("tab1", query) }.OnDisconnected(true).Wait();
        }
    }
}
