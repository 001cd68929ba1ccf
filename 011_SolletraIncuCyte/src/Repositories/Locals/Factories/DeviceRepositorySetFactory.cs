/*
 * Holds an optional job ID and passes it into each new DeviceRepositorySet built by
 * CreateLocalRepositorySet.
 */
namespace Solletra.IncuCyte.Repositories.Locals.Factories {




    public class DeviceRepositorySetFactory : ILocalRepositorySetFactory {


        public DeviceRepositorySetFactory(int? aJobID = null) {
            JobID = aJobID;
        }




        public int? JobID { get; private set; }




        /// <summary>
        /// Each call returns a new set. Nothing is cached between calls.
        /// </summary>
        public LocalRepositorySet CreateLocalRepositorySet() {
            return new DeviceRepositorySet(JobID);
        }







    }




}
