
/*
 * Maps each job processability code to whether the job may continue; codes outside the four
 * handled ones throw.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs
{
   public static class JobProcessabilityCodeExtensions
   {
      public static bool AbleToContinue(this JobProcessabilityCode code)
      {
         switch (code)
         {
            case JobProcessabilityCode.Block:
            case JobProcessabilityCode.BlockedControllerUpdatingRestarting:
               return false;
            case JobProcessabilityCode.Process:
            case JobProcessabilityCode.Delay:
               return true;
            // Any new code added to the enum must be placed in one group here, or AbleToContinue
            // throws for it.
            default:
               throw new UnexpectedCaseException("JobProcessabilityCode.AbleToContinue (extension) did not expect '{0}'.", code);
         }
      }
   }
}
