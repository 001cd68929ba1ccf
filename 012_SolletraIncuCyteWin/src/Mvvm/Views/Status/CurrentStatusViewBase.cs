/*
 * Closes the generic IcControlViewBase over CurrentStatusViewModel, so a view can derive from one
 * non-generic type.
 */
namespace Solletra.IncuCyte.Win.Mvvm.Views.Status
{
	public class CurrentStatusViewBase : IcControlViewBase<IncuCyte.Client.Mvvm.ViewModels.Status.CurrentStatusViewModel>
	{
	}
}
