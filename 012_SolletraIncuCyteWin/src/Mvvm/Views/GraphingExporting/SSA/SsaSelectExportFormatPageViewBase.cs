using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Win.Analysis.Creation.Presets.Columns;
using Solletra.IncuCyte.Win.Analysis.Creation.Presets.Grids;
using Solletra.IncuCyte.Win.Analysis.Creation.Presets.Grids.Styles;
using Solletra.IncuCyte.Win.Analysis.Creation.Views;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.Interfaces;
using Solletra.IncuCyte.Win.Base;
using Solletra.IncuCyte.Win.Controls.Buttons;
using Solletra.IncuCyte.Win.Misc.UserControlLocal;
using Solletra.IncuCyte.Win.Mvvm.Additional;
using Solletra.IncuCyte.Win.Views.Base;
using System.Windows.Forms;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.ObjectDataCommon;
using Solletra.IncuCyte.Client.Mvvm.Services.Dialogs;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging.ViewModelServices;
using Solletra.IncuCyte.Models.Domain.Vessels;
using DevExpress.Utils.MVVM;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using DevExpress.XtraTreeList.Nodes;
using Solletra.IncuCyte.Client.Mvvm.Utilities;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting.SCAS;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting.SCAS.ObjectData;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.SCAS.ObjectData.Column.Custom.CustomList;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting.SCAS.ObjectData.Column.Custom.CustomList;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.SSA;
using DevExpress.XtraSplashScreen;


namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting.SSA
{
    /// <summary>
    /// Closes the generic view base over SelectExportFormatPageViewModel, so page views can derive
    /// from a non-generic type. The Windows Forms designer cannot load a control whose direct base
    /// class is generic, so this class is needed even though it adds no members.
    /// </summary>
    public class SsaSelectExportFormatPageViewBase : IcControlViewBase<SelectExportFormatPageViewModel> { }
}
