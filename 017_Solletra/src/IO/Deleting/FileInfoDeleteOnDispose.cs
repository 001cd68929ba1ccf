namespace Solletra.IO.Deleting
{
  using System;
  using System.IO;

  /// <summary>
  /// Contract to allow for an "IDisposable" where:
  /// On "dispose"
  ///   Will attempt a (one-time) file deletion while
  ///   swallowing the thrown exceptions.
  /// </summary>
  public class FileInfoDeleteOnDispose : DisposableBase
  {
    public FileInfoDeleteOnDispose(FileInfo aValue)
    {
      Value = aValue;
    }

    public FileInfo Value { get; private set; }

    protected override void Dispose(bool userCalled)
    {
      if (!IsDisposed)
      {
        if (userCalled && Value != null)
        {
          // Try-to-Delete...
          try
          {
            // A single attempt with no retry, so a locked file is left on disk.
            Value.Delete();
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
