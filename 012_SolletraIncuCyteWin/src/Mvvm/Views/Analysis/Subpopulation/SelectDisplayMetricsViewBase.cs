/*
 * Closes IcControlViewBase over SelectDisplayMetricsViewModel, giving SelectDisplayMetricsView a
 * non-generic base.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
	public class SelectDisplayMetricsViewBase:
		IcControlViewBase<SelectDisplayMetricsViewModel>
	{
		#region Constructors

		public SelectDisplayMetricsViewBase()
		{
		}

		#endregion
	}
}
