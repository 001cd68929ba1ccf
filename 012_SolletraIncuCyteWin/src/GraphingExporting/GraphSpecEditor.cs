using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Win.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
#if !NO_OXYPLOT
#endif


namespace Solletra.IncuCyte.Win.GraphingExporting
{
   [ToolboxItem(false)]
   public class GraphSpecEditor
   {
   }
}
