/*
 * Adapts the shared DbUpdater workflow to a SQL Server CE job-object database identified by an
 * UpdateFileName. Discovery opens the source file to find which updates have already been applied.
 * Updates run through a connection built from the whole file name. The update list comes from
 * AlysJobjectDbUpdaterSpecsProvider, and a small factory builds one updater per file name.
 */
using Solletra.IncuCyte.Models.Data.Management.DBs.Reflections;
using Solletra.IncuCyte.Utils;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobjectDBs
{
    public class AlysJobjectDbUpdater : DbUpdater
    {
        public AlysJobjectDbUpdater(UpdateFileName name) : base()
        {
            // A null name is rejected up front because every override below dereferences FileName.
            SnAssert.NotNull(name);
            this.FileName = name;
        }
        public UpdateFileName FileName { get; }
        protected override string LoggingDescription => FileName.InPlaceUpdateFileName.FullName;
        protected override IDbConnection MakeUpdateConnection() => MakeCeUpdateConnection(this.FileName, IcConnectionString.SqlCe.AlysJobjectDB);
        protected override DbUpdatesDiscoveryResult GetDiscoveryResult()
        {
            // Discovery reads SourceFileName, while logging names InPlaceUpdateFileName; the
            // connection is disposed before the result leaves the method.
            using (var connection = new SqlCeConnection(IcConnectionString.SqlCe.AlysJobjectDB(FileName.SourceFileName.FullName)))
            {
                connection.Open();
                return DbUpdatesDiscoverer.Discover(connection);
            }
        }
        protected override IEnumerable<DbUpdateSpec> GetUpdateSpecs()
        {
            var provider = new AlysJobjectDbUpdaterSpecsProvider();
            return provider.GetUpdateSpecs();
        }
    }

    public class AlysJobjectDbUpdaterFactory : DbUpdaterFactory
    {
        public override DbUpdater Create(UpdateFileName val) => new AlysJobjectDbUpdater(val);
    }
}
