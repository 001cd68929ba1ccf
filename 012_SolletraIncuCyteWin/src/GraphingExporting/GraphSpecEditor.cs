using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Apis.Templates;
using Solletra.IncuCyte.Client.Mvvm.Models.Analyze.Graphing.GraphItems;
using Solletra.IncuCyte.Win.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
#if !NO_OXYPLOT
using Solletra.IncuCyte.Win.GraphingExporting.OxyPlot.Controls;
#endif


namespace Solletra.IncuCyte.Win.GraphingExporting
{
   [ToolboxItem(false)]
   public class GraphSpecEditor
   {
   }
}
