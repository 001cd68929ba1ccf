/*
 * Grid view used by the date-time picker: the find panel is disabled and hidden whichever
 * constructor runs, and InitializeStyleManager is overridden to do nothing.
 */
using Solletra.Win;

namespace Solletra.IncuCyte.Win.Controls
{
   public class SnDateTimePickerCustomGridView : CustomGridView
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public SnDateTimePickerCustomGridView(CustomGridControl gc)
         : base(gc)
      {
         OptionsFind.AllowFindPanel = false;
         OptionsFind.AlwaysVisible = false;
      }

      public SnDateTimePickerCustomGridView()
      {
         OptionsFind.AllowFindPanel = false;
         OptionsFind.AlwaysVisible = false;
      }

      public override void InitializeStyleManager()
      {
      }
   }
}
