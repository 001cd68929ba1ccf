using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Apis;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Status
{
    /// <summary>
    /// The scan history page: the device's completed scans, reloaded whenever the page is shown.
    /// </summary>
    public class ScanHistoryViewModel : StatusPageViewModelBase
    {
        [BindableProperty(false)]
        public IViewCompletedScansApi ViewCompletedScansApi => StatusApi?.ViewCompletedScansApi();

        protected override void OnParentViewModelChanged(object parentViewModel)
        {
            base.OnParentViewModelChanged(parentViewModel);
            if (StatusViewModel != null)
                StatusViewModel.ScanHistoryViewModel = this;
        }

        /// <summary>
        /// The page reloads its scan dates when it is activated.
        /// </summary>
        [Command(false)]
        public void RefreshScans()
        {
            ViewService?.Activate();
        }
    }
}
