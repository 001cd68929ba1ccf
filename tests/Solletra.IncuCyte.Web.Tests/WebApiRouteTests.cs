using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json;
using Xunit;

namespace Solletra.IncuCyte.Web.Tests
{
    /// <summary>
    /// The site's Web API routes as its start maps them: attribute routes, and the convention route
    /// api/{controller}/{id} for controllers without them (ValuesController).
    /// </summary>
    public class WebApiRouteTests
    {
        [Fact]
        public void The_convention_route_reaches_the_values_controller()
        {
            var config = new HttpConfiguration();
            Global.MapWebApiRoutes(config);
            config.EnsureInitialized();
            using (var client = new HttpClient(new HttpServer(config)))
            {
                Assert.Equal(new[] { "value1", "value2" }, JsonConvert.DeserializeObject<string[]>(client.GetStringAsync("http://device/api/values").Result));
                Assert.Equal("\"value\"", client.GetStringAsync("http://device/api/values/5").Result);
            }
        }
    }
}
