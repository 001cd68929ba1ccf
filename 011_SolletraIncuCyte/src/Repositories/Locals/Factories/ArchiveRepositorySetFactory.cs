/*
 * Holds an archive directory and an optional job ID, and hands both to each new
 * ArchiveRepositorySet it builds. Each call to CreateLocalRepositorySet returns a fresh set.
 */
namespace Solletra.IncuCyte.Repositories.Locals.Factories {




    public class ArchiveRepositorySetFactory : ILocalRepositorySetFactory {


        public ArchiveRepositorySetFactory(string aArchiveDir, int? aJobID = null) {
            ArchiveDir = aArchiveDir;
            JobID = aJobID;
        }




        public string ArchiveDir { get; private set; }
        public int? JobID { get; private set; }




        /// <summary>
        /// Each call builds a new set. A null JobID passes through unchanged.
        /// </summary>
        public LocalRepositorySet CreateLocalRepositorySet() {
            return new ArchiveRepositorySet(ArchiveDir, JobID);
        }







    }





}
