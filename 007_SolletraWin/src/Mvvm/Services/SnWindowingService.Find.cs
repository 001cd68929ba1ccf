using System;
using Solletra.Mvvm.ViewModels;
using Solletra.Win.Forms;

namespace Solletra.Win.Mvvm.Services
{
    public partial class SnWindowingService
    {
        /// <summary>
        /// The first open window whose view model is a TViewModel that the predicate accepts, or
        /// null when there is none.
        /// </summary>
        private SnWindowForm FindWindowForViewModel<TViewModel>(Func<TViewModel, bool> matchPredicate)
            where TViewModel : SnViewModelBase
        {
            foreach (SnWindowForm window in _activeWindows.Values)
            {
                if (window.ViewModel is TViewModel viewModel && matchPredicate(viewModel))
                    return window;
            }
            return null;
        }
    }
}
