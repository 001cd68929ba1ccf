using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Common
{
    /// <summary>
    /// Fixes the generic base to the movie player's view model so the designer can show the view.
    /// </summary>
    public class MoviePlayerViewBase : IcControlViewBase<MoviePlayerViewModel> { }
}
