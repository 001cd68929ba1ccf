namespace Solletra.IO.FileCopying
{
  #region File Handling Type-code....
  /// <summary>
  /// These extensions are actually pretty nice...
  /// an alternative "Enum" capabilities...
  /// something useful for .NET3.5 declarative/enum extension.
  /// </summary>
  public static class FilesCopierFileHandlingTypeCodeExtensions
  {
    /// <summary>
    /// Each helper checks one exact value, so a value outside the enum makes all three return
    /// false.
    /// </summary>
    public static bool IsLeaveExisting(this FilesCopierFileHandlingTypeCode fhtc)
    {
      return fhtc == FilesCopierFileHandlingTypeCode.LeaveExisting;
    }

    public static bool IsOverwriteReadOnly(this FilesCopierFileHandlingTypeCode fhtc)
    {
      return fhtc == FilesCopierFileHandlingTypeCode.OverwriteReadOnly;
    }

    public static bool IsOverwriteButFailReadOnly(this FilesCopierFileHandlingTypeCode fhtc)
    {
      return fhtc == FilesCopierFileHandlingTypeCode.OverwriteButFailReadOnly;
    }
  }
  #endregion

}
