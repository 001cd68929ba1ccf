/*
 * Looks up a single image stack set by integer ID via Services.GetImageStackSetById inside
 * RetryableDo and returns ImageStackSetByIdResp.
 */
using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    public class ImageStackSetsByIdReq : WebServicesRequest
    {
        public ImageStackSetByIdResp Do(int id)
        {
            return RetryableDo(() => Services.GetImageStackSetById(id));
        }
    }
}
