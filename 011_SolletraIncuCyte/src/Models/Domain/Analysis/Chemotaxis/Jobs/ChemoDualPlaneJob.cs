/*
 * Chemotaxis job used when the job type does dual-plane analysis. It passes its services, state
 * and scan vessel straight to ChemoJob.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Jobs
{
    public class ChemoDualPlaneJob : ChemoJob
    {
        public
            ChemoDualPlaneJob
            (
            Domain.Analysis.ProcDefs.ILoadedJobServices aServices,
            ChemoJobState aState,
            Domain.Scans.ScanVessel aScanVessel
            )
            :
            base( aServices, aState, aScanVessel )
        {

        }
    }
}
