/*
 * Extends WebResponse with a public ImagePayload byte array field, which stays null until
 * assigned.
 */
#region



#endregion

namespace Solletra.IncuCyte.Models.Services.Responses
{
    public class GetImageBytesResp : WebResponse
    {
        public byte[] ImagePayload;
        public GetImageBytesResp()
        {
        }
    }
}
