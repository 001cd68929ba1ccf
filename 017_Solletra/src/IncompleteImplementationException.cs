namespace Solletra
{
    /// <summary>
    /// Thrown where a type claims a feature that it does not carry out.
    /// </summary>
    public class IncompleteImplementationException : SolletraApplicationException
    {
        public IncompleteImplementationException(string message)
            : base("{0}", message)
        {
        }
    }
}
