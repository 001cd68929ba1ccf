/*
 * Closes the generic control view base over the timeline view model, giving a non-generic type.
 */
namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling {
    using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling;

    public class TimelineViewBase : IcControlViewBase<TimelineViewModel> {
    }
}
