/*
 * Runs the shared post-initialization step after base form initialization.
 */
using Solletra.Win.Forms;


namespace Solletra.IncuCyte.Win.Forms
{
   public class IcRibbonFormBase : SnRibbonFormBase
   {
      protected override void PostInitialize()
      {
         this.IcInitialize();
      }
   }
}
