/*
 * Declares an empty, non-generic view base that fixes the generic control view base to
 * SelectExportFormatPageViewModel, so derived page views take their view-model type from it
 * without adding members here.
 */
using DevExpress.Utils.MVVM.UI;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.ObjectDataCommon;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Win.Analysis.Creation.Views;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Domain.Vessels;
using DevExpress.Utils.MVVM;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using DevExpress.XtraTreeList.Nodes;
using Solletra.IncuCyte.Win.Controls;
using DevExpress.XtraSplashScreen;


namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting.SSA
{
    public class SsaSelectExportFormatPageViewBase : IcControlViewBase<SelectExportFormatPageViewModel> { }
}
