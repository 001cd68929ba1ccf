/*
 * Closes IcControlViewBase over SpecifyFileInfoPageViewModel, giving that page's view a
 * non-generic base class.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport;

namespace Solletra.IncuCyte.Win.Mvvm.Views.ImageExport {
    #region SpecifyFileInfoPageViewBase
    public class SpecifyFileInfoPageViewBase : IcControlViewBase<SpecifyFileInfoPageViewModel> {
        public SpecifyFileInfoPageViewBase() {
        }
    }
    #endregion
}
