/*
 * Subclasses WebResponse without adding members, so its content is exactly what WebResponse
 * defines.
 */
#region


#endregion

namespace Solletra.IncuCyte.Models.Services.Responses
{
    public class SetTimeResp : WebResponse
    {
        public SetTimeResp()
        {
        }
    }
}
