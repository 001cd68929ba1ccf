using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Status
{
    /// <summary>
    /// A page of the status view: it reaches the session's status API through the status view
    /// model it is shown under.
    /// </summary>
    public abstract class StatusPageViewModelBase : IcViewModelBase
    {
        [BindableProperty(false)]
        protected StatusViewModel StatusViewModel => ((ISupportParentViewModel)this).ParentViewModel as StatusViewModel;

        [BindableProperty(false)]
        public IStatusApi StatusApi => StatusViewModel?.StatusApi;

        [BindableProperty(false)]
        public IncuCyteUserPreferences UserPrefs => StatusViewModel?.UserPrefs;
    }
}
