using DevExpress.XtraGrid.Views.Base;

namespace Solletra.IncuCyte.Win.Controls
{
   /// <summary>
   /// Our custom grid control
   /// </summary>
   public class SnDateTimePickerCustomGridControl : Solletra.IncuCyte.Win.Controls.CustomGridControl
   {
      /// <summary>
      /// Creates a default instance of the custom grid view.
      /// </summary>
      protected override BaseView CreateDefaultView()
      {
         // The view is created by name, so this string must match the registered view name.
         return this.CreateView("SnDateTimePickerCustomGridView");
      }
   }
}
