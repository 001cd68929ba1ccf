/*
 * Base for chemotaxis jobs. It forwards construction to Job and snapshots itself as a
 * ChemoJobState, which ToJob later turns back into a job.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Jobs
{
   public abstract class ChemoJob : Domain.Jobs.Job
   {
      protected
         ChemoJob
         (
         Domain.Analysis.ProcDefs.ILoadedJobServices aServices,
         ChemoJobState aState,
         Domain.Scans.ScanVessel aScanVessel
         )
         :
         base( aServices, aState, aScanVessel )
      { }

      public override Domain.Jobs.JobState ToJobState()
      {
         return new ChemoJobState( this );
      }

   }
}
