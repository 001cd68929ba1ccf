/*
 * Builds a ProcDefExportTemplateDbUpdater for a given update file name, as
 * UpdatableCurrentifier.CreateProcDefExportTemplate uses it.
 */
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.ProcDefExports
{
    public class ProcDefExportTemplateDbUpdaterFactory : DbUpdaterFactory
    {
        public override DbUpdater Create(UpdateFileName val)
        {
            return new ProcDefExportTemplateDbUpdater(val);
        }
    }
}
