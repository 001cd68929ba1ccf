/*
 * Holds a required export-template file and gives subclasses a data context on the connection
 * string that IcConnectionString.SqlCe.ProcDefExportDB builds from that file's full path, created
 * fresh on every CreateContext call.
 */
using System.IO;
using Solletra.IncuCyte.Models.Data.EntityFramework;

namespace Solletra.IncuCyte.Models.Data.ProcDefExportTemplates
{
    public class ProcDefExportTemplateDataLoader
    {
        public ProcDefExportTemplateDataLoader(FileInfo procDefExportTemplateFile)
        {
            SnAssert.NotNull(procDefExportTemplateFile);
            ProcDefExportTemplateFile = procDefExportTemplateFile;
        }

        public FileInfo ProcDefExportTemplateFile { get; private set; }

        protected IncuCyteDbDataContext CreateContext()
        {
            var context = new IncuCyteDbDataContext(IcConnectionString.SqlCe.ProcDefExportDB(ProcDefExportTemplateFile.FullName));
            return context;
        }
    }
}
