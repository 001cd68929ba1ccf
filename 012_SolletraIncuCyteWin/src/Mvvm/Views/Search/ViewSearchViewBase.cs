/*
 * Ties the search view to ViewSearchViewModel through a non-generic base class, and declares that
 * the partial ViewSearchView also implements the search view service and the content context used
 * by grid find controls.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Search;
using Solletra.IncuCyte.Win.Controls.Grids;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Utils;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Client.Mvvm.Services.Search;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Search {
    public partial class ViewSearchView : ViewSearchViewBase,
        IViewSearchService, ISnGridFindControlContentContext {
    }

    /// <summary>
    /// Fixes the generic IcControlViewBase to ViewSearchViewModel, so ViewSearchView inherits from
    /// a plain non-generic type.
    /// </summary>
    public class ViewSearchViewBase : IcControlViewBase<ViewSearchViewModel> { }
}
