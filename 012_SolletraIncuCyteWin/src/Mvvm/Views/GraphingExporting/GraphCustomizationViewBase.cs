/*
 * Closes the generic control view base over GraphCustomizationViewModel as a non-generic class
 * with no members of its own, so a view can derive from it without naming the generic type.
 */
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Solletra.IncuCyte.Client.Mvvm.ViewModels;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Models.Analysis;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
    public class GraphCustomizationViewBase : IcControlViewBase<GraphCustomizationViewModel>
    { }
}
