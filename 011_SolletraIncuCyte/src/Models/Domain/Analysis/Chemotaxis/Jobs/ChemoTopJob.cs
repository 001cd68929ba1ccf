/*
 * Chemotaxis job built from state when the job type is not dual-plane. It adds nothing to
 * ChemoJob.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Jobs
{
   public class ChemoTopJob : ChemoJob
   {
      public
         ChemoTopJob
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
