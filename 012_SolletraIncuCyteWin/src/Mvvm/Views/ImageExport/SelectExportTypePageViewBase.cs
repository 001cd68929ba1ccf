/*
 * Closes IcControlViewBase over SelectExportTypePageViewModel, giving the page view a non-generic
 * base class.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport;

namespace Solletra.IncuCyte.Win.Mvvm.Views.ImageExport {
    #region SelectExportTypePageViewBase
    public class SelectExportTypePageViewBase : IcControlViewBase<SelectExportTypePageViewModel> {
        public SelectExportTypePageViewBase() {
        }
    }
    #endregion
}
