/*
 * Fixes the shared control view base to BackstageToolsSubViewModel.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Main;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Main
{
	public class BackstageToolsSubViewBase : IcControlViewBase<BackstageToolsSubViewModel>
	{
	}
}
