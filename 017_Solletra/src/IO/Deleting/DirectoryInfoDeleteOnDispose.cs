namespace Solletra.IO.Deleting
{
  using System;
  using System.IO;

  /// <summary>
  /// Contract to allow for an "IDisposable" where:
  /// On "dispose"
  ///   Will attempt a dir deletion while
  ///   swallowing the thrown exceptions.
  /// </summary>
  public class DirectoryInfoDeleteOnDispose : DisposableBase
  {
    public DirectoryInfoDeleteOnDispose(DirectoryInfo aValue)
    {
      Value = aValue;
    }

    public DirectoryInfo Value { get; private set; }

    /// <summary>
    /// Deletion happens only on an explicit Dispose, never from a finalizer, and errors are logged
    /// and swallowed.
    /// </summary>
    protected override void Dispose(bool userCalled)
    {
      if (!IsDisposed)
      {
        if (userCalled && Value != null)
        {
          // Try-to-Delete...
          try
          {
            // Arguments are passed as one attempt with no sleep.
            SnIO.DeleteDir(Value.FullName, 1, 0, false);
          }
          catch (Exception ex)
          {
            SnTrace.WriteLine(ex);
            // swallow exceptions while disposing
          }
        }
      }

      base.Dispose(userCalled);
    }
  }
}
