
/*
 * Reads a device's clock through a FastInitialConnection proxy and hands it back as a
 * DateTimeState.
 */
namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetDeviceTimeReq : FastInitialConnectionWebRequest
    {
        public DateTimeState Do(string deviceDescriptor)
        {
            using (var services = Services(deviceDescriptor))
            {
                var assert = new IcWebServicesResponseSuccessAsserter();
                var resp = services.GetDeviceTime();
                assert.AssertSuccess(resp);
                var ws = resp.Value;

                // Rebuilds the value field by field, year through millisecond, rather than passing
                // the service's own object out to callers.
                return new DateTimeState(ws.Year, ws.Month, ws.Day, ws.Hour, ws.Minute, ws.Second, ws.Millisecond);
            }
        }
    }
}
