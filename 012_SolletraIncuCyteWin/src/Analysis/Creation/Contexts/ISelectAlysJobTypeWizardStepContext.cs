using Solletra.IncuCyte.Win.Analysis.Creation.Services;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Contexts
   {
   /// <summary>
   /// Notes:
   ///
   /// Why not give the creation step context details to the wizard step objects via constructions?
   ///
   /// Due to Windows Forms, it turns out to be much easier to put the creation step context
   /// into the window form as a field and then, at runtime, hook this field up to the step
   /// objects in the onPageLoaded event.
   /// </summary>
   public interface ISelectAlysJobTypeWizardStepContext : IAnalysisCreationWizardServices
      {
      /// <summary>
      /// The vessel is read-only here; this step sets only the job type, which later steps read
      /// back.
      /// </summary>
      ScanVessel SelectedScanVessel { get;}
      /// <summary>
      /// The selected type is read later by the launch summary step.
      /// </summary>
      JobType SelectedAlysJobType { get;set;}
      }
   }
