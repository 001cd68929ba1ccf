/*
 * Binds the generic control view base to CurrentStatusViewModel, adding only an empty
 * parameterless constructor.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Status;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Status {
    public class DemoArchiveCurrentStatusViewBase : IcControlViewBase<CurrentStatusViewModel> {
        public DemoArchiveCurrentStatusViewBase() { }
    }
}
