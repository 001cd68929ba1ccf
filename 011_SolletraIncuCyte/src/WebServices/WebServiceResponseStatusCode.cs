/*
 * Numbering starts at 1, so the default value 0 matches no member.
 */
namespace Solletra.IncuCyte.WebServices
{
    public enum WebServiceResponseStatusCode
    {
        Succeeded = 1,
        Failed = 2,
        Exception = 3,
    }
}
