using Solletra.IncuCyte.Client.Mvvm.ViewModels.Status;
using Solletra.IncuCyte.Models;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Status
{
    /// <summary>
    /// Non-generic base for the logs view, so the designer has a concrete type to host.
    /// </summary>
    public class LogsViewBase : IcControlViewBase<LogsViewModel>
    {
        public LogsViewBase() : base()
        {

        }
    }
}
