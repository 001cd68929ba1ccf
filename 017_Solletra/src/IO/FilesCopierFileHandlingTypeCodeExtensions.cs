namespace Solletra.IO
{
    /// <summary>
    /// These predicates each test for one exact enum value. The copier uses them to decide its
    /// branches.
    /// </summary>
    public static class FilesCopierFileHandlingTypeCodeExtensions
    {
        /// <summary>
        /// Is the FileHandlingTypeCode  ExistingLeave?.
        /// </summary>
        /// <param name="fhtc">The FileHandlingTypeCode</param>
        /// <returns></returns>
        public static bool IsLeaveExisting(this FilesCopierFileHandlingTypeCode fhtc)
        {
            // Only LeaveExisting skips existing destination files.
            return (fhtc == FilesCopierFileHandlingTypeCode.LeaveExisting);
        }

        /// <summary>
        /// Is the FileHandlingTypeCode  OverwriteReadOnly.
        /// </summary>
        /// <param name="fhtc">The FileHandlingTypeCode</param>
        /// <returns></returns>
        public static bool IsOverwriteReadOnly(this FilesCopierFileHandlingTypeCode fhtc)
        {
            // Only this mode clears the read-only flag before writing.
            return (fhtc == FilesCopierFileHandlingTypeCode.OverwriteReadOnly);
        }

        /// <summary>
        /// Is the FileHandlingTypeCode  OverwriteButFailReadOnly.
        /// </summary>
        /// <param name="fhtc">The FileHandlingTypeCode</param>
        /// <returns></returns>
        public static bool IsOverwriteButFailReadOnly(this FilesCopierFileHandlingTypeCode fhtc)
        {
            // This mode is not read by FilesCopier.Copy, which treats it as plain overwrite.
            return (fhtc == FilesCopierFileHandlingTypeCode.OverwriteButFailReadOnly);
        }
    }
}
