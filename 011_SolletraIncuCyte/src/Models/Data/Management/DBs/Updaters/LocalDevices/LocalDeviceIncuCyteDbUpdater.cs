/*
 * Updates the local SQL Server IncuCyte DB. It opens a connection to the default IncuCyte DB, or
 * to a named alternative, and discovers pending updates over that connection.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using Solletra.IncuCyte.Models.Data.Management.DBs.Reflections;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs;

#endregion

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.LocalDevices
{
    public class LocalDeviceIncuCyteDbUpdater : IncuCyteDbUpdater
    {
        private readonly string OptionalAlternativeIncuCyteDbName;

        public LocalDeviceIncuCyteDbUpdater(string aOptionalAlternativeIncuCyteDbName = null)
        {
            OptionalAlternativeIncuCyteDbName = aOptionalAlternativeIncuCyteDbName;
        }

        protected override DbUpdatesDiscoveryResult GetDiscoveryResult()
        {
            return DbUpdatesDiscoverer.Discover(UpdateConnection);
        }

        protected override IDbConnection MakeUpdateConnection()
        {
            // A null, empty or whitespace name falls back to the default IncuCyte DB connection
            // string; any other name selects that DB.
            var cs = String.IsNullOrWhiteSpace(OptionalAlternativeIncuCyteDbName)
                ? IcConnectionString.SqlServer.IncuCyteDB
                : IcConnectionString.SqlServer.GetIncuCyteDB(OptionalAlternativeIncuCyteDbName);

            SqlConnection conn = new SqlConnection(cs);
            // The connection is returned already open.
            conn.Open();

            return conn;
        }
    }
}
