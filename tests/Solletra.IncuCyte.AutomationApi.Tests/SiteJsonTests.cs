using System;
using System.IO;
using Newtonsoft.Json;
using Solletra.IncuCyte.Models.Services;
using Xunit;

namespace Solletra.IncuCyte.AutomationApi.Tests
{
    /// <summary>
    /// The automation API against the site's own JSON, which names each object's type: the actions the device answers with a
    /// plain WebResponse (automation mode, drawer, stop) are read as one.
    /// </summary>
    public class SiteJsonTests
    {
        [Fact]
        public void Automation_mode_is_switched_on_when_the_device_answers_a_typed_plain_response()
        {
            var settings = new JsonSerializerSettings();
            Solletra.RootNamespaceTypes.SnJson.SetSerializerSettingsDefaultsForWebApiResponse(settings);
            using (var device = new FakeDevice())
            {
                AutomationJobTests.Connectable(device);
                device.Route("api/Automation/EnableAutomationMode", body => Tuple.Create(200, JsonConvert.SerializeObject(new WebResponse(), settings)));
                var client = new AutomationClient(device.Descriptor, "robot", "secret", new DirectoryInfo(Path.GetTempPath()));

                client.EnableAutomationMode();

                Assert.Contains(device.Requests, r => r.Item1 == "api/Automation/EnableAutomationMode" && r.Item2 == "7");
            }
        }
    }
}
