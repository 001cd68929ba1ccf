using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Models.Status;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Status
{
    /// <summary>
    /// The device status window opened from the main window's status panel: the session's status
    /// API and the latest status read from the device.
    /// </summary>
    public class DeviceStatusViewModel : IcViewModelBase
    {
        [BindableProperty(false)]
        public IStatusApi StatusApi { get; private set; }

        public virtual DeviceStatusResult StatusResult { get; protected set; }

        [Command(false)]
        public void Initialize(IStatusApi api, DeviceStatusResult result)
        {
            StatusApi = api;
            StatusResult = result;
        }
    }
}
