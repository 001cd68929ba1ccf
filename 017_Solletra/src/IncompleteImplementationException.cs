namespace Solletra
{
    /// <summary>
    /// Thrown when a type declares a capability that it has no implementation for.
    /// </summary>
    public class IncompleteImplementationException : DeveloperException
    {
        public IncompleteImplementationException(string message)
            : base(message)
        {
        }
    }
}
