/*
 * Non-generic class over IcControlViewBase for GraphImageExporterViewModel, with no members;
 * GraphImageExporterView derives from it.
 */
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Models.Analysis;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
    public class GraphImageExporterViewBase : IcControlViewBase<GraphImageExporterViewModel>
    {
        
    }
}
