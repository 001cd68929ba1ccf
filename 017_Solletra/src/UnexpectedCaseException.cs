namespace Solletra
{
    /// <summary>
    /// Thrown by a switch or if-chain that meets a case it was not written for.
    /// </summary>
    public class UnexpectedCaseException : SolletraApplicationException
    {
        public UnexpectedCaseException()
            : base("Unexpected case.")
        {
        }

        public UnexpectedCaseException(object unexpectedCase)
            : base("Unexpected case: {0}", unexpectedCase)
        {
        }

        public UnexpectedCaseException(string format, params object[] args)
            : base(format, args)
        {
        }
    }
}
