/*
 * Builds a CubesByAcquisitionTypes map from the CubeAcquisitionTypes rows reached through
 * CreateContext. Each row's IDs are converted to acquisition and cube type codes and then added.
 * Rows flagged internal-only are skipped unless includeInternal was true at construction. Each
 * call opens a new context, disposes it before returning, and returns a freshly built map.
 */
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.ProcDefExportTemplates;
using Solletra.IncuCyte.Models.Devices.Optics;
using System.IO;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Acquisition.Constraints {
    public class CubesByAcquisitionTypesLoader : ProcDefExportTemplateDataLoader {

        public CubesByAcquisitionTypesLoader(FileInfo procDefExportTemplateFile, bool includeInternal) : base(procDefExportTemplateFile) {
            IncludeInternal = includeInternal;
        }

        public bool IncludeInternal { get; private set; } // It is far easier to put all the logic here, and worth requesting every time.
                                                          // Config rarely changes (never to date), so the get penalty is low.


        public CubesByAcquisitionTypes LoadCubesByAcquisitionTypes() {
            CubesByAcquisitionTypes r = new CubesByAcquisitionTypes();
            using (IncuCyteDbDataContext db = CreateContext()) {
                // ToArray reads every row into memory before the loop, so the internal-only filter
                // runs in code rather than in the query.
                foreach (var at in db.CubeAcquisitionTypes.Select(x => x).ToArray()) {
                    if (IncludeInternal || !at.IsInternalOnly) {
                        AcquisitionTypeCode acqTc = at.AcquisitionTypeID.ToAcquisitionTypeCode();
                        CubeTypeCode cTc = at.CubeID.ToCubeTypeCode();
                        r.Add(acqTc, cTc);
                    }
                }
            }
            return r;
        }
    }
}
