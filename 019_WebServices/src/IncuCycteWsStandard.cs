/*
 * Builds one Standard web-service proxy per instance, pointed at the configured server with the
 * current user's default credentials, and hands it out through the interface.
 */
using Core;
using WebServices.Interfaces;

namespace WebServices
{
    public class IncuCycteWsStandard: IIncuCyteWsStandard
    {
        private readonly IncuCyteWS.Standard.Standard _standardWs;
        public IncuCycteWsStandard()
        {
            _standardWs = new IncuCyteWS.Standard.Standard();
            // The service sits beside the front-panel API on the configured server.
            _standardWs.Url = Constants.ServerBaseUrl + "standard.asmx";
            _standardWs.UseDefaultCredentials = true;
        }


        /// <summary>
        /// Because this is an explicit interface implementation, it is reachable only through an
        /// IIncuCyteWsStandard reference, and each call returns the same proxy.
        /// </summary>
        IncuCyteWS.Standard.Standard IIncuCyteWsStandard.Connection
        {
            get { return _standardWs; }
        }
    }
}
