using Solletra.IncuCyte.Client.Mvvm.Models.Containers.Topology;
using Solletra.IncuCyte.Client.Mvvm.Models.Search;
using Solletra.IncuCyte.Client.Mvvm.Selectables;
using Solletra.IncuCyte.Client.Mvvm.Selectables.Containers;
using Solletra.IncuCyte.Client.Mvvm.Services.Containers;
using Solletra.IncuCyte.Client.Mvvm.Services.Imaging.Images;
using Solletra.IncuCyte.Client.Mvvm.Services.Imaging.Imaging;
using Solletra.IncuCyte.Client.Mvvm.Services.Imaging.Video;
using Solletra.IncuCyte.Client.Mvvm.Services.Search;
using Solletra.IncuCyte.Client.Mvvm.Services.Value;
using Solletra.IncuCyte.Client.Mvvm.Services.Value.DataSource;
using Solletra.IncuCyte.Client.Mvvm.Services.Watchdog;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Imaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Search;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Util;
using Solletra.IncuCyte.Models.Metadata;
using Solletra.IncuCyte.Win.Controls.Grids;
using Solletra.IncuCyte.Win.Models.Data;
using Solletra.IncuCyte.Win.Models.ImportExport;
using Solletra.IncuCyte.Win.Mvvm.Views.ImportExport;
using Solletra.IncuCyte.Win.Mvvm.Views.Util;
using Solletra.IncuCyte.Win.Services.WorkFlow;
using System.Windows.Forms;
using DevExpress.Mvvm.UI;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Utils;
using Solletra.IncuCyte.Client.Mvvm.Models.Accounts;
using Solletra.IncuCyte.Models.Miscellaneous;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Controls.Charts.BatchEditor;
using Solletra.IncuCyte.Win.Models.Charting.BatchEditor;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Search {
    [ViewType("Search.ViewSearch")]
    public partial class ViewSearchView : ViewSearchViewBase,
        IViewSearchService, ISnGridFindControlContentContext {
    }

    /// <summary>
    /// A closed, non-generic class that fixes the view model type to ViewSearchViewModel. The
    /// Windows Forms designer cannot open a control whose direct base class is generic, so the
    /// partial ViewSearchView derives from this class instead of from
    /// IcControlViewBase&lt;ViewSearchViewModel&gt;. Members belong in ViewSearchView or in
    /// IcControlViewBase, not here. If the view model type changes, change it here, because
    /// ViewSearchView picks up its view model type only through this class.
    /// </summary>
    public class ViewSearchViewBase : IcControlViewBase<ViewSearchViewModel> { }
}
