using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.Management.DBs.Reflections;


namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobDBs
{
    using ThisType = AlysJobDbUpdater;


    /// <summary>
    /// Updates one analysis job database, reading the schema state from the source file and
    /// applying changes through a separate in-place update file.
    /// </summary>
    public class AlysJobDbUpdater : DbUpdater
    {
        public AlysJobDbUpdater(UpdateFileName name)
        {
            SnAssert.NotNull(name);

            FileName = name;
        }


        public UpdateFileName            FileName                { get; }

        protected override string        LoggingDescription
        {
            get { return FileName.InPlaceUpdateFileName.FullName; }
        }


        protected override IDbConnection        MakeUpdateConnection()
        {
            return MakeCeUpdateConnection(FileName, IcConnectionString.SqlCe.AlysJobDB);
        }

        protected override DbUpdatesDiscoveryResult    GetDiscoveryResult()
        {
            // Discovery opens the source file itself, not the in-place update copy used by the
            // update connection.
            using(var connection = new SqlCeConnection(IcConnectionString.SqlCe.AlysJobDB(FileName.SourceFileName.FullName)))
            {
                connection.Open();

                return DbUpdatesDiscoverer.Discover(connection);
            }
        }


        protected override IEnumerable<DbUpdateSpec>    GetUpdateSpecs()
        {
            var                                    specsProvider = new AlysJobDbUpdaterSpecsProvider();

            return specsProvider.GetUpdateSpecs();
        }

    }
}
