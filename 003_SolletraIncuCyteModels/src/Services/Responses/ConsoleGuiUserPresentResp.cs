/*
 * Extends WebResponse with one boolean, ConsoleGuiUserPresent, which stays false unless the code
 * building the response sets it.
 */
#region



#endregion

namespace Solletra.IncuCyte.Models.Services.Responses
{
    public class ConsoleGuiUserPresentResp : WebResponse
    {
        public bool ConsoleGuiUserPresent { get; set; }

        public ConsoleGuiUserPresentResp()
        {
        }
    }
}
