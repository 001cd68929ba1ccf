/*
 * Angiogenesis proc def repository: binds the base repository to the Angiogenesis job type and its
 * table wrapper, and adds one deletion step. On delete, it queues removal of the segmentation
 * engine definition that the AngProcDef row references directly, then lets the base remove the
 * color engine definitions in its ID list.
 */
using System.Linq;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.Angiogenesis
{
    public class AngProcDefRepository : JobTypeProcDefRepository
    {
        public override JobType JobType { get { return JobTypeCode.Angiogenesis.ToJobType(); } }
        public override IJobTypeProcDefsTableWrap TableWrap { get { return IcDbTableWraps.AngProcDefs; } }


        public AngProcDefRepository(LocalRepositorySet aRepository) : base(aRepository)
        {
        }

        protected override void DeleteColorEngDefs(IJobTypeProcDef procDef)
        {
            // The cast assumes a row from this repository's table; any other IJobTypeProcDef
            // throws InvalidCastException.
            var pd = (AngProcDef)procDef;
            var colorSeg = MainEntityDB.ColorSegmentationEngDefs
                .Where(p => p.ColorSegmentationEngDefID == pd.ColorSegmentationEngDefID)
                .FirstOrDefault();
            if (colorSeg != null)
            {
                MainEntityDB.ColorSegmentationEngDefs.DeleteOnSubmit(colorSeg);
            }

            base.DeleteColorEngDefs(procDef);
        }
    }
}
