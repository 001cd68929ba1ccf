using WebServices.Interfaces;

namespace WebServices
{
    public class IncuCycteWsStandard: IIncuCyteWsStandard
    {
        private readonly IncuCyteWS.Standard.Standard _standardWs;
        public IncuCycteWsStandard()
        {
            _standardWs = new IncuCyteWS.Standard.Standard();
            // Only a literal "localhost" in the proxy's default URL is swapped; any other host is
            // left as is.
            _standardWs.Url = _standardWs.Url.Replace("localhost", "192.168.72.4");
            _standardWs.UseDefaultCredentials = true;
        }


        /// <summary>
        /// Explicit interface member, so the proxy is reachable only through IIncuCyteWsStandard.
        /// </summary>
        IncuCyteWS.Standard.Standard IIncuCyteWsStandard.Connection
        {
            get { return _standardWs; }
        }
    }
}
