
/*
 * Fetches a device's machine name over a fresh FastInitialConnection proxy, which is disposed when
 * the call ends.
 */
namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class GetDeviceMachineNameReq : FastInitialConnectionWebRequest
    {
        public string Do(string deviceDescriptor)
        {
            using (var services = Services(deviceDescriptor))
            {
                var assert = new IcWebServicesResponseSuccessAsserter();
                var resp = services.GetMachineName();
                // Value is returned only after AssertSuccess returns for this response.
                assert.AssertSuccess(resp);
                return resp.Value;
            }
        }
    }
}
