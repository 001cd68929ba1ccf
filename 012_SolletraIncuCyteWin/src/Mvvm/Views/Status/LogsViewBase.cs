using DevExpress.Mvvm.UI;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Status;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Win.Insight;
using Solletra.IncuCyte.Win.StatusStrip;
using solletra.Win.Support;
using Solletra.Win.Support;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Status
{
    /// <summary>
    /// Non-generic base for the logs view, so the designer has a concrete type to host; it passes
    /// fixed flags to IcControlViewBase.
    /// </summary>
    public class LogsViewBase : IcControlViewBase<LogsViewModel>
    {
        public LogsViewBase() : base(false, true)
        {

        }
    }
}
