namespace Solletra
{
    /// <summary>
    /// Thrown by a setter of an object that was made read-only (see <see cref="ReadOnlyBase"/>).
    /// </summary>
    public class ReadOnlyException : SolletraApplicationException
    {
        public ReadOnlyException()
            : base("The object is read-only.")
        {
        }
    }
}
