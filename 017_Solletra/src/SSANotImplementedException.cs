/*
 * Exception type derived from DeveloperException, created with or without a message.
 */
namespace Solletra
{
    public class SSANotImplementedException : DeveloperException
    {
        public SSANotImplementedException() { }
        public SSANotImplementedException(string msg) : base(msg) { }
    }
}
