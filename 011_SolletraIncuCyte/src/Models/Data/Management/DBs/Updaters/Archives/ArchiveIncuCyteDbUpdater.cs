/*
 * Ties the SQL CE IncuCyte database updater to the SQL CE IncuCyteDB connection string, passing
 * the update file name through.
 */
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.Archives
{
    public class ArchiveIncuCyteDbUpdater : SqlCeIncuCyteDbUpdater
    {
        public ArchiveIncuCyteDbUpdater(UpdateFileName aUpdateFileName)
            : base(aUpdateFileName, IcConnectionString.SqlCe.IncuCyteDB)
        {

        }
    }
}
