namespace Solletra.IO
{
    /// <summary>
    /// What should we do, if there is an existing file???
    /// </summary>
    public enum FilesCopierFileHandlingTypeCode
    {
        /// <summary>
        /// LeaveExisting is the first member, so default(FilesCopierFileHandlingTypeCode) is
        /// LeaveExisting.
        /// </summary>
        LeaveExisting,
        OverwriteReadOnly,
        OverwriteButFailReadOnly
    }
}
