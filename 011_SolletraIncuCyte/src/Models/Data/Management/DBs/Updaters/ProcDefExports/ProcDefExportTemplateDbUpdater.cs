/*
 * Updates a ProcDefExport template DB file through the SqlCe IncuCyte updater, using the
 * ProcDefExport SqlCe connection string.
 */
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.ProcDefExports
{
    public class ProcDefExportTemplateDbUpdater : SqlCeIncuCyteDbUpdater
    {
        public ProcDefExportTemplateDbUpdater(UpdateFileName aUpdateFileName)
            : base(aUpdateFileName, IcConnectionString.SqlCe.ProcDefExportDB)
        { }
    }
}
