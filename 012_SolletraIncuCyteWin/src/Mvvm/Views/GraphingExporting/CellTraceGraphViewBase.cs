/*
 * Closes the generic control view base over CellTraceGraphViewModel, giving a non-generic class to
 * derive from.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;

namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
    public class CellTraceGraphViewBase : IcControlViewBase<CellTraceGraphViewModel>
    {
        public CellTraceGraphViewBase()
        {

        }
    }
}
