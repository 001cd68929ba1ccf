namespace Solletra.Diagnostics
{
    /// <summary>
    /// The image library could not allocate a bitmap of the requested size.
    /// </summary>
    public class UnableToAllocateImageException : SolletraApplicationException
    {
        public UnableToAllocateImageException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }
    }
}
