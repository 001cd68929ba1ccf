/*
 * Adapts the IncuCyte updater to SQL Server Compact databases. The update connection is built from
 * the stored update file name and a caller-supplied function that maps a full file name to a
 * connection string. Discovery of existing updates opens its own connection to the source file.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters;
using Solletra.IncuCyte.Models.Data.Management.DBs.Reflections;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs
{
    public class SqlCeIncuCyteDbUpdater : IncuCyteDbUpdater
    {
        private UpdateFileName UpdateFileName;
        private Func<string, string> GetCeConnStrFromSdfFullFileName_Func;

        public SqlCeIncuCyteDbUpdater(
            UpdateFileName aUpdateFileName, 
            Func<string, string> aGetCeConnStrFromSdfFullFileName_Func
            )
        {
            // Both dependencies are checked before they are stored, because the other methods use
            // them without further checks.
            SnAssert.NotNull(
                new object[]
            {
            aUpdateFileName, 
            aGetCeConnStrFromSdfFullFileName_Func
            });
            UpdateFileName = aUpdateFileName;
            GetCeConnStrFromSdfFullFileName_Func = aGetCeConnStrFromSdfFullFileName_Func;
        }

        protected override IDbConnection MakeUpdateConnection()
        {
            return MakeCeUpdateConnection(UpdateFileName, GetCeConnStrFromSdfFullFileName_Func);
        }

        protected override DbUpdatesDiscoveryResult GetDiscoveryResult()
        {
            // The connection string comes from IcConnectionString here, not from the supplied
            // function. The using block closes the connection after Discover returns or throws.
            using( var conn = new SqlCeConnection( IcConnectionString.SqlCe.IncuCyteDB(UpdateFileName.SourceFileName.FullName)) )
            {
                conn.Open();
                return DbUpdatesDiscoverer.Discover( conn);
            }
        }
    }
}
