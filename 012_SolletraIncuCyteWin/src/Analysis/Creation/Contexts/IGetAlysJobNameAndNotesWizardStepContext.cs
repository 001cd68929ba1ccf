using Solletra.IncuCyte.Win.Analysis.Creation.Services;
using  Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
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
   public interface IGetAlysJobNameAndNotesWizardStepContext : IAnalysisCreationWizardServices
      {
      /// <summary>
      /// The processing definition the job will run with.
      /// </summary>
      ProcDef ProcDef { get;}
      
      /// <summary>
      /// The only writable member here, so this step owns editing the notes.
      /// </summary>
      string AlysJobNotes { get; set;}
      }
   }
