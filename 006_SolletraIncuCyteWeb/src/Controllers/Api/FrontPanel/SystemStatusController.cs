/*
 * Serves two GET endpoints for device status. DeviceInfo cleans the device details text and pulls
 * the IP and MAC values out of it line by line. RaidStatus passes the server's RAID status string
 * through unchanged.
 */
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Server;
using WebServices.DTO;
using System;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace Solletra.IncuCyte.Web.Controllers.Api.FrontPanel
{
    [RoutePrefix("api/FrontPanel/SystemStatus")]
    public class SystemStatusController : ApiController
    {
        [Route("DeviceInfo")]
        [HttpGet]
        public DeviceInformationDto DeviceInfo()
        {
            using (IncuCyteDeviceServer deviceServer = new IncuCyteDeviceServer())
            {
                var deviceInfo = deviceServer.AboutDeviceDetails;
                // The cleaned text is written back onto the object the server returned, and that
                // cleaned text is also what goes into ResultDetails.
                deviceInfo.DeviceDetails = IcText.ReplaceDbRejectChars(deviceInfo.DeviceDetails);

                // Splitting on both '\r' and '\n' leaves empty entries between CRLF pairs. They
                // are harmless, because trimmed empty strings never match the prefixes searched
                // below.
                var results = deviceInfo.DeviceDetails.Split('\r', '\n').Select(l => l.Trim()).ToList();
                // The prefix match ignores case. The value is the text between the first and
                // second colon, so "Network IP Address : value" yields "value". When no such line
                // exists, the fallback literal is split the same way instead.
                var ipAddress = (results.FirstOrDefault(t => t.StartsWith("Network IP Address", true, CultureInfo.CurrentCulture)) ?? ": ***.***.***.***").Split(':')[1].Trim();
                // Works like the IP lookup: dashes in the value survive the colon split, and the
                // fallback literal gives the result when no MAC line is found.
                var macAddress = (results.FirstOrDefault(t => t.StartsWith("Network MAC Address", true, CultureInfo.CurrentCulture)) ?? ": **-**-**-**-**-**").Split(':')[1].Trim();
                return new DeviceInformationDto
                {
                    ResultDetails = deviceInfo.DeviceDetails,
                    IpAddress = ipAddress,
                    MacAddress = macAddress
                };
            }
        }

        [Route("RaidStatus")]
        [HttpGet]
        public RaidStatusDto GetRaidStatus()
        {
            using (IncuCyteDeviceServer deviceServer = new IncuCyteDeviceServer())
            {
                // The string comes straight from the device server and is returned without
                // parsing.
                var raidStatus = deviceServer.DeviceStatuses.GetRaidStatus();
                return new RaidStatusDto
                {
                    ResultDetails = raidStatus
                };
            }
        }
    }
}
