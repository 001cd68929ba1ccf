/*
 * Non-generic base that fixes the generic control view base to SelectScansAndWellsPageViewModel.
 */
namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting.SSA
{
    using System.Windows.Forms;
    using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.ObjectDataCommon;

    public class SsaSelectScansAndWellsPageViewBase :
        IcControlViewBase<SelectScansAndWellsPageViewModel>
    {
    }
}
