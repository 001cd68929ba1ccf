/*
 * Subclasses WebResponse without adding members, so its content is exactly what WebResponse
 * defines.
 */
namespace Solletra.IncuCyte.Models.Services.Responses
{
    public class ShutdownResp : WebResponse
    {
        public ShutdownResp()
        {
        }
    }
}
