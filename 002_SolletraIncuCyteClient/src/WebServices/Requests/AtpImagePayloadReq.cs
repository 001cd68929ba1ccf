/*
 * Supplies a fixed "Payloads" route prefix to the Web API requests that derive from it.
 */
namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public abstract class AtpImagePayloadReq : WebApiRequest
    {
        public override string RoutePrefix
        {
            get { return "Payloads"; }
        }
    }
}
