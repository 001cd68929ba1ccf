using System.Collections.Generic;

using Solletra.IncuCyte.Win.Analysis.Creation.Services;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain;
using Solletra.Messaging;
using Solletra.IncuCyte.Models.Domain.Vessels;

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
   ///
   /// </summary>
   public interface IPreviewProcDefWizardStepContext : IAnalysisCreationWizardServices
      {
      /// <summary>
      /// Creates a definition with no image stacks when none exists yet.
      /// </summary>
      void CreateProcDefStacklessIfAbsent();

      /// <summary>
      /// The addItemsOnly flag presumably limits loading to adding stacks; the result reports the
      /// outcome.
      /// </summary>
      bool LoadNewProcDefImageStacks(bool addItemsOnly);

      /// <summary>
      /// Created/Edited/Existing procdef
      /// </summary>
      ProcDef ProcDef { get;}
      /// <summary>
      /// Writable so the step can clear the flag once it has handled the channel change.
      /// </summary>
      bool HasChannelSelectionChanged{ get;set;}
      bool HasImageStackChanged { get;}

      ScanVessel SelectedScanVessel { get;}

      List<DvImageCollectionSelectionInfo> SelectedImageStackIdentifiers { get; }

      /// <summary>
      /// Tells the wizard whether editing the stacks should discard the definition's trained phase
      /// model.
      /// </summary>
      bool ClearProcDefPhaseModelOnStacksEdit { get; set; }
      }
   }
