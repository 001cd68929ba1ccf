/*
 * License check and update responses. The bool Values have no initializer and default to false.
 */
namespace Solletra.IncuCyte.Server.WebServices.Responses
{
    public class HasColorCubeLicenseResp : WebServicesResponse
    {
        public bool Value;
    }

    public class IsValidControllerUpdateLicenseResp : WebServicesResponse
    {
        public bool Value;
    }

    public class UpdateLicensesResp : WebServicesResponse
    {
    }

}
