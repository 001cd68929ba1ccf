/*
 * Read-only contract for reporting whether unsaved unmix changes are held.
 */
namespace Solletra.IncuCyte.Win
   {
   public interface IHasUnsavedUnmixChanges
      {
      bool HasUnsavedUnmixChanges
         {
         get;
         }
      }
   }
