/*
 * Connects the utility database updater to the local SQL Server utility database and labels its
 * results "(local)". MakeUpdateConnection opens the connection before returning it, and
 * GetDiscoveryResult finds updates by inspecting that connection through DbUpdatesDiscoverer. The
 * task result wraps a new local result and exposes it with its concrete type.
 */
using Solletra.IncuCyte.Models.Data.Management.DBs.Reflections;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.UtilityDBs;
using System.Data;
using System.Data.SqlClient;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.LocalDevices
{
    public class LocalDeviceUtilityDbUpdater : UtilityDbUpdater
    {
        protected override DbUpdatesDiscoveryResult GetDiscoveryResult()
        {
            return DbUpdatesDiscoverer.Discover(this.UpdateConnection);
        }

        protected override IDbConnection MakeUpdateConnection()
        {
            var cn = new SqlConnection(IcConnectionString.SqlServer.UtilityDB);
            cn.Open();
            return cn;
        }
    }




    public class LocalDeviceUtilityDbUpdateResult : UtilityDbUpdateResult
    {
        protected override string UtilityDbDescription
        {
            get { return "(local)"; }
        }
    }



    public class LocalDeviceUtilityDbUpdateTaskResult : UtilityDbUpdateTaskResult
    {
        public LocalDeviceUtilityDbUpdateTaskResult()
            :
            base(new LocalDeviceUtilityDbUpdateResult())
        {
        }



        public new LocalDeviceUtilityDbUpdateResult UtilityDbResult { get { return (LocalDeviceUtilityDbUpdateResult)base.UtilityDbResult; } }
    }
}
