using System.Windows.Forms;
#if !NO_DX
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
#endif


namespace Solletra.IncuCyte.Win.Controls
{
   public class InfoBubbleExplanation
   {
      public InfoBubbleExplanation(string aTitle, string aText)
      {
         Title = aTitle;
         Text = aText;
      }

      public string Title { get; private set; }
      public string Text { get; private set; }
   }
}
