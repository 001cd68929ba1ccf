using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Solletra.IO
{
    /// <summary>
    /// Encapsulates a copier and allows to track all it's results (events).
    /// </summary>
    public class FilesCopierTracker
    {
        private List<FileCopyFailedEventArgs> _failures;
        private List<FileCopySucceededEventArgs> _successes;
        private List<FileCopyExistingLeftEventArgs> _existingLefts;

        /// <summary>
        /// Initializes a new instance of the <see cref="FilesCopierTracker"/> class.
        /// </summary>
        public FilesCopierTracker(FilesCopier aCopier)
        {
            // The tracker subscribes to the copier events, so copier results are recorded only
            // after this constructor runs.
            SnAssert.NotNull(aCopier);

            Copier = aCopier;
            //---
            _failures = new List<FileCopyFailedEventArgs>();
            _successes = new List<FileCopySucceededEventArgs>();
            _existingLefts = new List<FileCopyExistingLeftEventArgs>();
            //---
            Copier.CopySucceeded += new EventHandler<FileCopySucceededEventArgs>(Copier_CopySucceeded);
            Copier.CopyFailed += new EventHandler<FileCopyFailedEventArgs>(Copier_CopyFailed);
            Copier.ExistingLeft += new EventHandler<FileCopyExistingLeftEventArgs>(Copier_ExistingLeft);
        }

        /// <summary>
        /// While IsCanceled is true, every recorded event sets Cancel, which stops the copier at
        /// its next check.
        /// </summary>
        public bool IsCanceled { get; set; }

        #region Failures

        /// <summary>
        /// Handles the CopyFailed event of the Copier control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Solletra.IO.FileCopyFailedEventArgs"/> instance containing the event data.</param>
        private void Copier_CopyFailed(object sender, FileCopyFailedEventArgs e)
        {
            _failures.Add(e);
            //---
            if (IsCanceled)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Gets the failures.
        /// </summary>
        /// <value>
        /// The failures.
        /// </value>
        public IEnumerable<FileCopyFailedEventArgs> Failures { get { return _failures; } }

        /// <summary>
        /// Gets the failures string rep. 
        /// </summary>
        /// <param name="maxLength">Should this string rep. be shorted..</param>
        /// <returns></returns>
        public string GetFailuresString(int? maxLength)
        {
            // An empty failure list gives null, not an empty string.
            if (!Failures.Any<FileCopyFailedEventArgs>())
            {
                return null;
            }
            StringBuilder sb = new StringBuilder();
            var en = Failures.GetEnumerator();
            // Whole descriptions are appended until the builder length passes maxLength. The
            // result is then cut to maxLength. For example, with maxLength 10 and a 30-character
            // first entry, 10 characters are returned.
            while (en.MoveNext() && (!maxLength.HasValue || (sb.Length <= maxLength.Value)))
            {
                if (sb.Length > 0)
                {
                    sb.Append(" | ");
                }
                sb.Append(en.Current.Description);
            }
            return maxLength.HasValue ? sb.ToString(0, Math.Min(maxLength.Value, sb.Length)) : sb.ToString();
        }
        #endregion

        #region Successes


        /// <summary>
        /// Handles the CopySucceeded event of the Copier control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Solletra.IO.FileCopySucceededEventArgs"/> instance containing the event data.</param>
        private void Copier_CopySucceeded(object sender, FileCopySucceededEventArgs e)
        {
            _successes.Add(e);
            //---
            if (IsCanceled)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Gets the successes.
        /// </summary>
        /// <value>
        /// The successes.
        /// </value>
        public IEnumerable<FileCopySucceededEventArgs> Successes { get { return _successes; } }

        #endregion

        #region Existing lefts

        /// <summary>
        /// Handles the ExistingLeft event of the Copier control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Solletra.IO.FileCopyExistingLeftEventArgs"/> instance containing the event data.</param>
        private void Copier_ExistingLeft(object sender, FileCopyExistingLeftEventArgs e)
        {
            _existingLefts.Add(e);
            //---
            if (IsCanceled)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Gets the existing lefts.
        /// </summary>
        /// <value>
        /// The existing lefts.
        /// </value>
        public IEnumerable<FileCopyExistingLeftEventArgs> ExistingLefts { get { return _existingLefts; } }

        #endregion        
        
        /// <summary>
        /// Gets the copier.
        /// </summary>
        /// <value>
        /// The copier.
        /// </value>
        public FilesCopier Copier { get; private set; }

        /// <summary>
        /// Gets a value indicating whether [stop on failure].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [stop on failure]; otherwise, <c>false</c>.
        /// </value>
        public bool StopOnFailure { get; private set; }

        /// <summary>
        /// Clears copier and all trackings.
        /// </summary>
        public void Clear()
        {
            // This clears the tracked results and the copier items. The event subscriptions stay
            // in place.
            _failures.Clear();
            _successes.Clear();
            _existingLefts.Clear();
            Copier.Clear();
        }
    }
}
