namespace Solletra
{
    /// <summary>
    /// Thrown when a stored or passed number names no member of the enum it is converted to.
    /// </summary>
    public class InvalidEnumValueException : SolletraApplicationException
    {
        public InvalidEnumValueException(string message)
            : base("{0}", message)
        {
        }
    }
}
