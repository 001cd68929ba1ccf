/*
 * View model that runs a staged connectivity check against a named device and appends every
 * message to OutputText, the only state the steps share. Initialize picks a starting device name
 * from saved preferences. RunAll goes through Run, so any exception is written to the output
 * instead of thrown. It connects and logs in, then requests an authentication token, then sends a
 * test object with that token and compares the reply. Each stage returns early on failure, so a
 * later stage runs only when the earlier ones pass. Both web calls go through MakeWebApiRequest
 * with the same timeout and BSON format.
 */
using Solletra.IncuCyte.Activities.Connections;
using Solletra.IncuCyte.Client.Models.Main;
using Solletra.IncuCyte.Client.Models.UpdateAdvisor;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Client.Services.Requests;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IO;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net;
using static Solletra.IncuCyte.Client.Services.Requests.WebApiRequestHandler;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.UpdateAdvisor
{
    [MetadataType(typeof(UpdateAdvisorViewModelMetadata))]
    public class UpdateAdvisorViewModel : IcViewModelBase
    {
        public UpdateAdvisorViewModel()
        {
            Output("Tool Version: 20211.1");
            Output("");
        }

        /// <summary>
        /// DeviceName is set only when the saved last choice is found in the list. With an empty
        /// list it falls back to the developer server name when SnDev.DoDeveloperBehavior(null) is
        /// true. Any failure is reported, and the name can still be typed by hand.
        /// </summary>
        public void Initialize(IncuCyteUserPreferences userPrefs)
        {
            //try to pre-fill the device name for the users
            //if they have logged into a device previously
            try
            {
                // A new collection is built on every call and replaces the previous one.
                DeviceNamesList = new ServerNameCollection();

                if (DeviceNamesList.Count > 0)
                {
                    var lastDeviceName = userPrefs.LastDeviceChosen;

                    // i stays at -1 when the saved name is absent, which leaves DeviceName
                    // unchanged.
                    var i = -1;

                    if (DeviceNamesList.Contains(lastDeviceName))
                        i = DeviceNamesList.IndexOf(lastDeviceName);

                    if (i >= 0)
                        DeviceName = DeviceNamesList[i];
                }
                else if (SnDev.DoDeveloperBehavior(null))
                    DeviceName = SnDev.Developers.Current.ServerName;
            }
            catch (Exception ex)
            {
                Output(ex, "Error loading device names from user preferences. You can still type in the device name manually and run the verification process.");
            }

            // This runs after the try/catch, whatever its outcome. When DoActionIfMe invokes the
            // callback, the device is set to localhost and the whole check starts at once from
            // Initialize.
            SnDev.Developers.Bramevan.DoActionIfMe(() =>
            {
                DeviceName = "localhost";
                RunAll();
            });

        }

        public virtual string DeviceName { get; set; }

        public virtual ServerNameCollection DeviceNamesList { get; set; }

        public virtual string OutputText { get; set; }

        public void RunAll() => Run(() =>
        {
            // An empty name stops before any network call, and Run still adds the trailing blank
            // line.
            if (string.IsNullOrEmpty(DeviceName))
            {
                Output("You must enter a Device Name to connect");
                return;
            }

            // Verify Connect and Login to IC device
            Output($"Attempting to connect to { DeviceName }...");

            var sm = new UpdateAdvisorConnectionProviderServices(ConnectAndLogin);
            // o takes Output as its message sink and exposes IsSuccessful, which is read after
            // login. sm hands the provider this class's ConnectAndLogin as the request to make.
            var o = new UpdateAdvisorConnectionProviderOutcomes(s => Output(s));

            var provider = new IncuCyteConnectionProvider(sm, o, DeviceName, "un", "pw");
            provider.ConnectAndLogin();

            Output("");

            
            if (!o.IsSuccessful)
                return;

            // ----------------------
            // Verify Authentication
            // ----------------------
            Output("Verifying authentication process");

            // The passcode is encrypted with SnEncrypt before it goes into token generation.
            var passCodeString = "WSsTestPasscode_v1".SnEncrypt();

            var validationUrl = "https://localhost/IncucyteWSsTest/";

            var authInfo = IncuCyteDeviceClient.GenerateAuthenticationToken(
                deviceName: DeviceName, 
                cameraSN: "doesntmatter", 
                passCodeString: passCodeString, 
                validationUrl: validationUrl);
            
            // The expiry check comes first, so a response that is both expired and empty is
            // reported as expired.
            if(authInfo.IsExpiredOrIsExpiringSoon)
            {
                Output($"The server successfully returned an authentication token, however it appears to have expired at: { authInfo.ExpirationDate }");
                return;
            }
            else if(string.IsNullOrEmpty(authInfo.Token))
            {
                Output("There was no error when requesting a token from the server, but the token in the response was empty");
                return;
            }

            Output("Authentication succeeded");
            Output("");

            // ----------------------
            // Verify Authorized web request can be made
            // ----------------------
            Output("Sending authorized test request");

            // The reply from the server is compared with the object that was sent, and any
            // mismatch ends the run.
            var parms = ValidationTestObject.Create(26);
            var testResult = MakeAuthorizedWebRequest(authInfo, parms);
            
            if (!parms.Matches(testResult))
            {
                Output("An authorized request was successfully made and a response was received, but the response object does not match the expected response");
                return;
            }

            Output("Received expected test response");
            Output("");
        });

        /// <summary>
        /// A null argument stays null, and null is not equal to "", so it still gets the timestamp
        /// prefix with no text after it. Only an exact empty string skips the prefix, which gives
        /// the blank separator lines.
        /// </summary>
        public void Output(object s, bool includeDateTime = true)
        {
            s = s?.ToString();
            if (includeDateTime && (string)s != "")
                s = $"{ DateTime.Now.ToString("[yy-MM-dd HH:mm.ss]: ") }{ s }";
            OutputText = $"{ OutputText }{ s }{ Environment.NewLine }";
        }
        /// <summary>
        /// Writes a blank line, the message and the exception. For a WebException it also tries to
        /// print the body the server sent back. Any error while reading that body is reported
        /// through this same method and not thrown.
        /// </summary>
        void Output(Exception ex, string s)
        {
            Output("");
            Output(s);
            Output(ex);

            try
            {
                if(ex is WebException)
                {
                    var webEx = ex as WebException;
                    var response = (HttpWebResponse)webEx.Response;

                    var serverResponseText = new System.IO.StreamReader(response.GetResponseStream()).ReadToEnd();

                    Output("");
                    Output("The following response was returned from the server:");
                    Output(serverResponseText);
                }
            }
            catch(Exception errEx)
            {
                Output(errEx, "There was an error attempting to obtain the original response returned by the server");
            }

            Output("");
        }

        /// <summary>
        /// Catches every exception from the action and always ends with a blank line, whether the
        /// action succeeds or fails.
        /// </summary>
        void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Output(ex, "Unexpected Error Occurred");
            }

            Output("");
        }

        /// <summary>
        /// The token retriever always throws, so any call Do makes to it ends in
        /// UnauthorizedAccessException instead of a new token. The using block disposes the request
        /// after Do returns.
        /// </summary>
        static TResult MakeWebApiRequest<TWebApiRequest, TResult>(string deviceName, AuthorizationInfo authInfo, object parm)
            where TWebApiRequest : WSsTestValidationReq, new()
        {
            Func<AuthorizationInfo> tokenRetriever = () =>
            {
                throw new UnauthorizedAccessException("The authorization token has expired or is invalid!");
            };

            using (var req = new TWebApiRequest()
            {
                DeviceDescriptor = deviceName
            })
                return req.Do<TResult>(
                    authInfo: authInfo,
                    tokenRetriever: tokenRetriever,
                    parm: parm,
                    timeout: 120,
                    format: WebApiFormat.Bson);
        }



        /// <summary>
        /// The login request is sent without authorization info, with the login state as its
        /// parameter.
        /// </summary>
        ConnectState ConnectAndLogin(Solletra.IncuCyte.Models.Domain.Users.UserLoginState userLoginState)
        {
            return MakeWebApiRequest<ConnectReq, ConnectState>(DeviceName, null, userLoginState);
        }

        ValidationTestObject MakeAuthorizedWebRequest(AuthorizationInfo authInfo, ValidationTestObject parms)
        {
            // The same helper is used, this time carrying the token from the authentication step.
            return MakeWebApiRequest<ProcessReq, ValidationTestObject>(DeviceName, authInfo, parms); 
        }

        /// <summary>
        /// The MetadataType attribute on the view model points here, but BuildMetadata adds
        /// nothing.
        /// </summary>
        public class UpdateAdvisorViewModelMetadata : DevExpress.Mvvm.DataAnnotations.IMetadataProvider<UpdateAdvisorViewModel>
        {
            void DevExpress.Mvvm.DataAnnotations.IMetadataProvider<UpdateAdvisorViewModel>.BuildMetadata(DevExpress.Mvvm.DataAnnotations.MetadataBuilder<UpdateAdvisorViewModel> builder)
            {

            }
        }
    }
}
