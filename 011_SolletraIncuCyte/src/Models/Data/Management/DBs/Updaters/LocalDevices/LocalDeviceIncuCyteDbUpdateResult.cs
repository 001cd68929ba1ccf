/*
 * IncuCyte DB update result for the local device; it only supplies "(local)" as the DB
 * description.
 */
#region

using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs;

#endregion

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.LocalDevices
{
    public class LocalDeviceIncuCyteDbUpdateResult : IncuCyteDbUpdateResult
    {
        protected override string IncuCyteDbDescription
        {
            get { return "(local)"; }
        }
    }
}
