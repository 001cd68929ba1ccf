using Solletra;
using Solletra.IncuCyte.Win.Analysis.Creation.Services;
using Solletra.IncuCyte.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain;
using Solletra.Messaging;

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
   public interface ILaunchSummaryWizardStepContext : IAnalysisCreationWizardServices
      {
      /// <summary>
      /// Created/Edited/Existing procdef
      /// </summary>
      ProcDef ProcDef { get;}
      /// <summary>
      /// Read-only summary of the choices made in earlier steps, shown before the launch.
      /// </summary>
      LaunchAlysJobFlowType LajFlowType { get;}
      JobType SelectedAlysJobType { get;}
      string AlysJobName { get;}
      string AlysJobNotes { get;}
      /// <summary>
      /// The definition as first selected, kept next to ProcDef so a created or edited copy can be
      /// told apart from the original.
      /// </summary>
      ProcDef SelectedProcDefOrig { get;}
      TimeSpaceScopeSelections ScopeSelections { get;}
      ScanVessel SelectedScanVessel { get;}
      ImageChannelSelections ChannelSelections { get;}
      }
   }
