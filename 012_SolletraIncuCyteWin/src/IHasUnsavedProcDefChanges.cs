using Solletra;
using Solletra.Messaging;
using Solletra.IncuCyte.Analysis;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;

namespace Solletra.IncuCyte.Win
   {
   /// <summary>
   /// Lets callers ask whether a form holds processing definition edits that are not yet saved.
   /// </summary>
   public interface IHasUnsavedProcDefChanges
      {
      bool HasUnsavedProcDefChanges
         {
         get;
         }
      }

   /// <summary>
   /// Adds a flag that, while set, allows unsaved edits to be lost to outside causes without asking
   /// the user.
   /// </summary>
   public interface IHasUnsavedProcDefChangesNotifier : IHasUnsavedProcDefChanges
      {
      /// <summary>
      /// Accept any temporary loss of unsaved changes due to external
      /// causes without prompting for further action by the user.
      /// </summary>
      bool AcceptUnsavedProcDefChangesLoss
         {
         get;
         set;
         }
      }
   }
