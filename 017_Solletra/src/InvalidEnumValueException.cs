namespace Solletra
{
    /// <summary>
    /// Thrown when a number read from storage or a message is no defined value of the enum it
    /// should become.
    /// </summary>
    public class InvalidEnumValueException : SolletraApplicationException
    {
        public InvalidEnumValueException(string message)
            : base("{0}", message)
        {
        }
    }
}
