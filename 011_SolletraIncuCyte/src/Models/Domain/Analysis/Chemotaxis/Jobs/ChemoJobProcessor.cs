/*
 * Job processor for chemotaxis job types. The constructor only reorders its arguments for the base
 * JobProcessor, putting job type and ID before services, and adds no behavior of its own.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Jobs
{
   public class ChemoJobProcessor : Domain.Jobs.JobProcessor
   {
      public
         ChemoJobProcessor
         (
         IJobProcessorServices aServices,
         ChemoJobType aJobType,
         int aJobID,
         Domain.Jobs.ITaskProcessorFactory aProcessorFactory,
         Domain.Users.User aUser,
         Domain.Jobs.JobProcessorSettings aSettings
         )
         :
         base( aJobType, aJobID, aServices, aProcessorFactory, aUser, aSettings )
      { }
   }

}
