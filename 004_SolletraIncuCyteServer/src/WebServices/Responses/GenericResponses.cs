/*
 * Reusable responses whose Value is a string or a DateTimeState, exposed as auto-properties rather
 * than fields.
 */
namespace Solletra.IncuCyte.Server.WebServices.Responses
{
    public class GetStringWebResponse : WebServicesResponse
    {
        public string Value { get; set; }
    }


    public class GetDateTimeStateWebResponse : WebServicesResponse
    {
        public DateTimeState Value { get; set; }
    }
}
