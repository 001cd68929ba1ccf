/*
 * Closes the generic control view base over the export setup view model as a plain, non-generic
 * class.
 */
namespace Solletra.IncuCyte.Win.Mvvm.Views.Common {
    
    #region Using Directives

    using DevExpress.Utils.MVVM;

    using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

    using Solletra.Win.Controls;
    
    #endregion

    public class MoviePlayerExportSetupViewBase : IcControlViewBase<MoviePlayerExportSetupViewModel> {}
}
