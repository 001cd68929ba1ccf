namespace Solletra.IO.Deleting
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Threading;

  /// <summary>
  /// Represents a deleting directories
  /// includes the ability to set up a recycle bin for retry purposes
  /// or control the number of attempts, etc.
  /// </summary>
  public class DeleteDirSet
  {
    public DeleteDirSet()
      : this(DirSetContainerAttemptCountMaxMin, DirSetContainerSleepBetweenAttemptsMin_ms)
    {
      // delegation
    }

    public DeleteDirSet(int aAttemptCountMax, int aSleepBetweenAttempts_ms)
    {
      Dirs = new List<string>();
      AttemptCountMax = aAttemptCountMax;
      SleepBetweenAttempts_ms = aSleepBetweenAttempts_ms;
    }

    public List<string> Dirs { get; private set; }

    public const int DirSetContainerAttemptCountMaxMin = 1;
    private int _AttemptCountMax;

    public int AttemptCountMax
    {
      get
      {
        return _AttemptCountMax;
      }
      set
      {
        // Values below 1 are raised to 1, so at least one attempt is always made.
        _AttemptCountMax = Math.Max(value, DirSetContainerAttemptCountMaxMin);
      }
    }

    public const int DirSetContainerSleepBetweenAttemptsMin_ms = 0;
    private int _SleepBetweenAttempts_ms;

    public int SleepBetweenAttempts_ms
    {
      get
      {
        return _SleepBetweenAttempts_ms;
      }
      set
      {
        // Negative sleeps are raised to 0, which keeps Thread.Sleep from throwing on a value such
        // as -5.
        _SleepBetweenAttempts_ms = Math.Max(value, DirSetContainerSleepBetweenAttemptsMin_ms);
      }
    }

    #region Public Methods
    
    /// <summary>
    /// Return failures after attempting a "safe deletion"
    /// of configured directories.
    /// </summary>
    public List< FailedDirDelete> DeleteSafe()
    {
      if (Dirs == null || !Dirs.Any())
      {
        return new List< FailedDirDelete>();
      }

      List< FailedDirDelete> failed = new List< FailedDirDelete>();

      foreach (string dir in Dirs)
      {
        // The loop also stops once the directory is gone, so a success ends the retries early.
        int attempt = 1;
        List< FailedDirDelete> attemptFailures = new List< FailedDirDelete>();

        // Attempt count is not inclusive so, 
        //  1 will mean 1 attempt but
        //  -10000 will also be 1 attempt.
        for (; attempt <= AttemptCountMax && Directory.Exists(dir); attempt++)
        {
          // Only the failures from the most recent attempt are kept, so earlier errors are
          // dropped.
          attemptFailures.Clear();

          try
          {
            DirectoryInfo di = new DirectoryInfo(dir)
            {
              Attributes = FileAttributes.Normal
            };

            // The full attribute reset runs once: on the only attempt, or on the second attempt
            // when retries are allowed.
            if (AttemptCountMax == 1 || attempt == 2)
            {
              // Remove attributes on nested dirs since some 
              // file systems (e.g., SMB shares)
              // do not inherit attributes on all Windows versions.
              foreach (FileSystemInfo fsi in di.GetFileSystemInfos("*", SearchOption.AllDirectories))
              {
                fsi.Attributes = FileAttributes.Normal;
              }
            }

            // Reaching this line with no throw does not end the loop by itself; the
            // Directory.Exists check in the loop condition does.
            DeleteDirectory(dir);
          }
          catch (Exception ex)
          {
            SnTrace.WriteLine(ex);

            // mark this for cleanup attempt later...
            attemptFailures.Add(new FailedDirDelete(dir, ex, attempt));
            
            // wait a little bit between attempts, in case of file open...
            Thread.Sleep(SleepBetweenAttempts_ms);
          }
        }

        // did local dir attempts result in a failure?
        // (may have over-written a previously successful attempt)
        if (Directory.Exists(dir))
        {
          // Failures are reported only if the directory still exists after all attempts.
          failed.AddRange(attemptFailures);
        }
      }

      return failed;
    }

    #endregion Public Methods

    private void DeleteDirectory(string path)
    {
      // Subdirectories are removed first, so one stuck branch fails close to its source.
      foreach (string subdir in Directory.GetDirectories(path))
      {
        DeleteDirectory(subdir);
      }

      try
      {
        // On IOException or UnauthorizedAccessException the delete is tried exactly once more; if
        // that second call fails, its exception goes to the caller.
        Directory.Delete(path, true);
      }
      catch (IOException)
      {
        Directory.Delete(path, true);
      }
      catch (UnauthorizedAccessException)
      {
        Directory.Delete(path, true);
      }
    }

  }
}
