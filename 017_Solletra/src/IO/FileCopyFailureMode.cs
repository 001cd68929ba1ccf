namespace Solletra.IO
{
    /// <summary>
    /// Why was the file copy / download failure?
    /// </summary>
    public enum FileCopyFailureMode
    {
        /// <summary>
        /// This value marks failures while downloading the source.
        /// </summary>
        Read,
        CreateDirectory,
        Write,
        FailedOverWritingReadOnly,
        Other
    }
}
