/*
 * Status values whose names WebResponse stores as strings: Succeeded is 1, Failed is 2 and
 * Exception is 3.
 */
namespace Solletra.IncuCyte.Models.Services
{
    public enum WebResponseStatusCode
    {
        Succeeded = 1,
        Failed,
        Exception
    }
}
