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
        OverwriteButFailReadOnly,
        /// <summary>Overwrites; a read-only target fails.</summary>
        Normal = OverwriteButFailReadOnly,
        /// <summary>
        /// Overwrites; the first failure throws (even when the copier suppresses exceptions) and
        /// no further file is copied.
        /// </summary>
        FailOnAnyFailureWithNoOtherFilesCopied
    }
}
