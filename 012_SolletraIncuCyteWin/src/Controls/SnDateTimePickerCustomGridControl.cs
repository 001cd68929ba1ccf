using DevExpress.XtraGrid.Registrator;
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

      protected override void RegisterAvailableViewsCore(InfoCollection collection)
      {
         base.RegisterAvailableViewsCore(collection);
         collection.Add(new SnDateTimePickerCustomGridViewInfoRegistrator());
      }
   }

   /// <summary>Registers the picker's grid view under the name its grid creates it by.</summary>
   public class SnDateTimePickerCustomGridViewInfoRegistrator : CustomGridViewInfoRegistrator
   {
      public override string ViewName => "SnDateTimePickerCustomGridView";

      public override BaseView CreateView(DevExpress.XtraGrid.GridControl grid)
      {
         return new SnDateTimePickerCustomGridView(grid as CustomGridControl);
      }
   }
}
