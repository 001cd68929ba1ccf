namespace Solletra
{
    /// <summary>
    /// An enum value 0 (uninitialized) has no associated class instance.
    /// </summary>
    public class UninitializedEnumClassDoesntExistException : SolletraApplicationException
    {
        public UninitializedEnumClassDoesntExistException(string message)
            : base("{0}", message)
        {
        }
    }
}
