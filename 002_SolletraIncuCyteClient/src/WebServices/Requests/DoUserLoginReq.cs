namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using Solletra.IncuCyte.Client.FastInitialWebServices;

    /// <summary> Request to perform a user login. </summary>
    public class DoUserLoginReq : FastInitialConnectionWebRequest
    {
        /// <summary> Performs the  Do request operation. </summary>
        /// <param name="deviceDescriptor"> The device to log on. </param>
        /// <param name="userName"> User's login name. </param>
        /// <param name="encryptedPassword"> User's password in encrypted form. </param>
        /// <returns> The response. </returns>
        public DoUserLoginResp Do(string deviceDescriptor, string userName, string encryptedPassword)
        {
            // The using block disposes the connection on every exit, including when AssertSuccess
            // throws. Unlike the other requests, this login is attempted only once and never goes
            // through RetryableDo.
            using (var connection = this.Services(deviceDescriptor))
            {
                var asserter = new IcWebServicesResponseSuccessAsserter();
                var resp = connection.DoUserLogin(userName, encryptedPassword);
                // The assertion runs before return, so an unsuccessful response never reaches the
                // caller as a normal return value.
                asserter.AssertSuccess(resp);
                return resp;
            }
        }
    }
}
