/*
 * Records every outcome a FilesCopier reports (failures, successes and existing files left in
 * place). The constructor subscribes to the copier's three events, and each handler appends the
 * incoming event argument to its matching list. Once IsCanceled is true, each later handler also
 * sets Cancel on the event it receives. Clear empties all three lists and then clears the copier
 * itself.
 */
namespace Solletra.IO.FileCopying
{
  using System;
  using System.Collections.Generic;
  using System.Text;
  using System.Linq;

  #region Files Copying wtih tracking....
  public class FilesCopierTracker
  {
    List<FileCopyFailedEventArgs> _failures;
    List<FileCopySucceededEventArgs> _successes;
    List<FileCopyExistingLeftEventArgs> _existingLefts;

    public FilesCopierTracker(FilesCopier aCopier)
    {
      SnAssert.NotNull(aCopier);

      this.Copier = aCopier;

      this._failures = new List<FileCopyFailedEventArgs>();
      this._successes = new List<FileCopySucceededEventArgs>();
      this._existingLefts = new List<FileCopyExistingLeftEventArgs>();

      // Handlers stay attached for the tracker's lifetime; nothing in this class detaches them.
      this.Copier.CopySucceeded += this.Copier_CopySucceeded;
      this.Copier.CopyFailed += this.Copier_CopyFailed;
      this.Copier.ExistingLeft += this.Copier_ExistingLeft;
    }

    public bool IsCanceled { get; set; }

    void Copier_CopyFailed(object sender, FileCopyFailedEventArgs e)
    {
      this._failures.Add(e);

      if (IsCanceled)
      {
        e.Cancel = true;
      }
    }

    public IEnumerable<FileCopyFailedEventArgs> Failures
    {
      get
      {
        return this._failures;
      }
    }

    /// <summary>
    /// Joins failure descriptions with " | " and returns null when there are none. The length test
    /// runs before each append, so the text can overshoot and is cut back afterwards. Example:
    /// maxLength 10 with two 8-character descriptions: after the first, length 8 ≤ 10, so the
    /// separator and second are appended (19), then the result is trimmed to 10.
    /// </summary>
    public string GetFailuresString(int? maxLength)
    {
      if (!Failures.Any())
      {
        return null;
      }

      StringBuilder sb = new StringBuilder();
      IEnumerator<FileCopyFailedEventArgs> failureEnumerator = Failures.GetEnumerator();
      while (failureEnumerator.MoveNext() && ((maxLength == null) || (sb.Length <= maxLength.Value)))
      {
        if (sb.Length > 0)
        {
          sb.Append(" | ");
        }

        sb.Append(failureEnumerator.Current.Description);
      }

      // trim the string if needed...
      if (maxLength != null)
      {
        // Math.Min keeps the substring inside the builder when the joined text is shorter than
        // maxLength.
        return sb.ToString(0, Math.Min(maxLength.Value, sb.Length));
      }

      return sb.ToString();
    }

    void Copier_CopySucceeded(object sender, FileCopySucceededEventArgs e)
    {
      this._successes.Add(e);

      if (IsCanceled)
      {
        e.Cancel = true;
      }
    }

    public IEnumerable<FileCopySucceededEventArgs> Successes
    {
      get
      {
        return this._successes;
      }
    }

    void Copier_ExistingLeft(object sender, FileCopyExistingLeftEventArgs e)
    {
      this._existingLefts.Add(e);

      if (IsCanceled)
      {
        e.Cancel = true;
      }
    }

    public IEnumerable<FileCopyExistingLeftEventArgs> ExistingLefts
    {
      get
      {
        return this._existingLefts;
      }
    }

    public FilesCopier Copier { get; private set; }
    public bool StopOnFailure { get; private set; }

    public void Clear()
    {
      this._failures.Clear();
      this._successes.Clear();
      this._existingLefts.Clear();

      this.Copier.Clear();
    }
  }
  #endregion Files Copying wtih tracking....

}
