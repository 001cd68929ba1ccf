/*
 * Exception type derived from DeveloperException, created with or without a message.
 */
namespace Solletra
{
    public class DavidNotImplementedException : DeveloperException
    {
        public DavidNotImplementedException() { }
        public DavidNotImplementedException(string msg) : base(msg) { }
    }
}
