/*
 * Closes the generic IcControlViewBase over StatusViewModel; StatusView derives from this
 * non-generic class.
 */
namespace Solletra.IncuCyte.Win.Mvvm.Views.Status
{
	public class StatusViewBase : IcControlViewBase<IncuCyte.Client.Mvvm.ViewModels.Status.StatusViewModel>
	{
	}
}
