namespace Solletra
{
    /// <summary>
    /// Thrown when a stored or received number names no member of the enumeration it is read as.
    /// </summary>
    public class InvalidEnumValueException : SolletraApplicationException
    {
        public InvalidEnumValueException(string message)
            : base(message)
        {
        }
    }
}
