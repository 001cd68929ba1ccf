/*
 * Post-commit task that deletes both directory sets of a DeleteJobDirSetPair, First then Second,
 * through DeleteSafe; the SpecialIO argument is not used.
 */
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Domain.Jobs.Deleting;

namespace Solletra.IncuCyte.Models.Data.PostCommitTasks
{
    public class DeleteJobsTask : IPostDbContextCommitTask
    {
        private DeleteJobDirSetPair Pair;

        public DeleteJobsTask(DeleteJobDirSetPair aPair)
        {
            SnAssert.NotNull(aPair);
            this.Pair = aPair;
        }

        public void Do(SpecialIO io)
        {
            Pair.First.DeleteSafe();
            Pair.Second.DeleteSafe();
        }
    }
}
