/*
 * Offers quick calls a client can make right after connecting: the service version (optionally
 * after validating the device), user login, the device's current time and its machine name. Every
 * method records any exception on its response object, so callers check the response rather than
 * catching faults. Each call stands alone and builds whatever it needs for that call only.
 */
namespace Solletra.IncuCyte.Web
{
    using Devs;
    using Solletra.IncuCyte.Models.Domain;
    using Repositories.Locals;
    using Server;
    using Server.WebServices.Responses;
    using System;
    using System.ComponentModel;
    using System.Web.Services;

    /// <summary>
    /// This service only contains these methods: the web service version, ability to login to the web service, 
    /// the current device time and the machine name. This will allow the shortest time required for the client to see that it has
    /// successfully connected to the webservice.
    /// </summary>
    [WebService(Namespace = "http://labdevice.example/IncuCyteWS/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class FastInitialConnection : WebService
    {
        [WebMethod]
        public GetStringWebResponse GetWebServiceVersion()
        {
            GetStringWebResponse r = new GetStringWebResponse();
            try
            {
                // The version is read from a freshly constructed device server, with no device
                // validation, unlike the method below.
                r.Value = new IncuCyteDeviceServer().WebServiceVersion;
            }
            catch (Exception x)
            {
                r.Exception(x);
            }
            return r;
        }

        /// <summary>
        /// Get the web service version and also validate that the web service is running on an approved device.
        /// </summary>
        [WebMethod]
        public GetStringWebResponse GetWebServiceVersionAndValidate()
        {
            GetStringWebResponse r = new GetStringWebResponse();
            try
            {
                // Validation runs first; if it throws, the version is never read and the response
                // carries that exception instead.
                IcDevValidator.LocalDeviceConnectValidateAll();
                r.Value = new IncuCyteDeviceServer().WebServiceVersion;
            }
            catch (Exception x)
            {
                r.Exception(x);
            }
            return r;
        }

        [WebMethod]
        public DoUserLoginResp DoUserLogin(string userName, string password)
        {
            // The server is created before the try, so an exception from its constructor reaches
            // the caller as a SOAP fault rather than being recorded on the response. The using
            // block disposes the server after the response is built.
            using (var dvr = new IncuCyteDeviceServer())
            {
                DoUserLoginResp r = new DoUserLoginResp();
                try
                {
                    // The credentials go unchanged to the server's user component, which decides
                    // the login result.
                    r.Value = dvr.Users.DoUserLogin(userName, password);
                }
                catch (Exception x)
                {
                    r.Exception(x);
                }
                return r;
            }
        }

        [WebMethod]
        public GetDateTimeStateWebResponse GetDeviceTime()
        {
            GetDateTimeStateWebResponse r = new GetDateTimeStateWebResponse();
            try
            {
                // The time comes from the server's own clock through DateTimeState.Now, not from
                // the client.
                r.Value = DateTimeState.Now;
            }
            catch (Exception x)
            {
                r.Exception(x);
            }
            return r;
        }

        [WebMethod]
        public GetStringWebResponse GetMachineName()
        {
            GetStringWebResponse r = new GetStringWebResponse();
            try
            {
                // Environment.MachineName gives the NetBIOS name of the machine that hosts the
                // service.
                r.Value = Environment.MachineName;
            }
            catch (Exception x)
            {
                r.Exception(x);
            }
            return r;
        }
    }
}
