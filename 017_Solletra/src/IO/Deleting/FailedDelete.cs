namespace Solletra.IO.Deleting
{
  using System;

  /// <summary>
  /// Represents the information associated
  /// with a failed delete of a file system item
  /// </summary>
  public abstract class FailedDelete
  {
    /// <param name="aItem">
    /// Item that still exists, despite our best efforts to delete it.
    /// </param>
    /// <param name="aEx">
    /// Exception that came with our clean-up attempt
    /// </param>
    /// <param name="aAttemptCount">
    /// How many attempts have occurred by the time we decided to give up?
    /// </param>
    protected FailedDelete(string aItem, System.Exception aEx, int aAttemptCount)
    {
      // Ex is required: both descriptions read from it and throw when it is null.
      AttemptCount = aAttemptCount;
      Ex = aEx;
      Item = aItem;
    }

    public string Item { get; private set; }
    public Exception Ex { get; private set; }
    public int AttemptCount { get; private set; }

    public string ShortDescription
    {
      get
      {
        // The attempt count is placed straight after "attempt" with no space, so a count of 3
        // reads "attempt3".
        return "{0} attempt{1} ERR: {2}.".FormatSafe(Item, AttemptCount, Ex.Message);
      }
    }

    public string LongDescription
    {
      get
      {
        // Same layout as the short form, but it uses the full exception report instead of the
        // message.
        return "{0} attempt{1} ERR: {2}.".FormatSafe(Item, AttemptCount, Ex.GetFullReport());
      }
    }
  }

  public class FailedDirDelete : FailedDelete
  {
    public FailedDirDelete(string aDir, System.Exception aEx, int aAttemptCount)
      : base(aDir, aEx, aAttemptCount)
    {
      // delegation
    }

    /// <summary>
    /// Convenience sugar for "Item"
    /// </summary>
    public string Dir
    {
      get
      {
        return Item;
      }
    }
  }

  public class FailedFileDelete : FailedDelete
  {
    public FailedFileDelete(string aFile, System.Exception aEx, int aAttemptCount)
      : base(aFile, aEx, aAttemptCount)
    {
      // delegation
    }

    /// <summary>
    /// Convenience sugar for "Item"
    /// </summary>
    public string File
    {
      get
      {
        return Item;
      }
    }
  }
}
