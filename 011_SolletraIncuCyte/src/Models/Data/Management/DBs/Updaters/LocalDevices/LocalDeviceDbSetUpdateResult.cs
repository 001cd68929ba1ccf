/*
 * Result of updating the local device's DB set. It keeps separate IncuCyte DB and utility DB
 * results and returns them through the base class's getters.
 */
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.UtilityDBs;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.LocalDevices
{
    public class LocalDeviceDbSetUpdateResult : DbSetUpdateResult
    {
        public LocalDeviceIncuCyteDbUpdateResult UpdateIncuCyteDbResult;
        public LocalDeviceUtilityDbUpdateResult UpdateUtilityDBResult;

        protected override string UpdaterDescription
        {
            get { return "IncuCyte DB set update"; }
        }

        public override IncuCyteDbUpdateResult GetUpdateIncuCyteDbResult()
        {
            return UpdateIncuCyteDbResult;
        }

        /// <summary>
        /// Always true here, even when UpdateUtilityDBResult stayed null because DoAllAbsentUpdates
        /// skipped that step or it failed.
        /// </summary>
        protected override bool ProvidesUpdateUtilityDbResult
        {
            get { return true; }
        }

        public override UtilityDbUpdateResult GetUpdateUtilityDbResult()
        {
            return UpdateUtilityDBResult;
        }
    }
}
