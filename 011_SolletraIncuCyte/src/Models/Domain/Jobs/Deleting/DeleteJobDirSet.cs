/*
 * Defines the directory sets used when deleting a job. DeleteJobDirSet supplies default retry
 * settings to DeleteDirSet. DeleteJobDirSetPair holds a sub-directory set and a job directory set,
 * with the sub-directory set listed first, and reports whether either set has anything to delete.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs.Deleting
{
    using System.Linq;

    using Solletra.IO.Deleting;


    public class DeleteJobDirSet : DeleteDirSet
    {
        /// <summary>
        /// The parameterless constructor uses these defaults: up to 4 attempts, with 8000 ms passed
        /// to the base class as the sleep between attempts.
        /// </summary>
        public const int DeleteJobDirSetAttemptCountMaxDefault = 4;
        public const int DeleteJobDirSetSleepBetweenAttemptsDefault_ms = 8000;

        public DeleteJobDirSet()
            : this(DeleteJobDirSetAttemptCountMaxDefault, DeleteJobDirSetSleepBetweenAttemptsDefault_ms)
        {
        }


        public DeleteJobDirSet(int attemptCount, int sleepBetweenAttempts_ms)
            : base(attemptCount, sleepBetweenAttempts_ms)
        {
        }
    }


    /// <summary>
    /// DeleteJobDirSetPair contains the pair of delete dir sets with job sub-dirs listed first.
    /// </summary>
    public class DeleteJobDirSetPair
    {
        public DeleteJobDirSetPair()
        {
            this.First = new DeleteJobSubDirSet();
            this.Second = new DeleteJobDirSet();
        }


        public DeleteJobSubDirSet First { get; private set; }


        public DeleteJobDirSet Second { get; private set; }


        /// <summary>
        /// True when either set lists at least one directory, so a pair whose sets are both empty
        /// reports nothing to do.
        /// </summary>
        public bool HasDirsToDelete { get { return this.First.Dirs.Any() || this.Second.Dirs.Any(); } }
    }
}
