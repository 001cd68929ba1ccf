/*
 * Closes the generic control view base over the dose-response graph view model, adding no members.
 */
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;

namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
	public class DoseResponseGraphViewBase : IcControlViewBase<DoseResponseGraphViewModel>
	{
	}
}
