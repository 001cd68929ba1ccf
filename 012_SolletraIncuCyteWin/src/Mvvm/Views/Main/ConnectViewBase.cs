/*
 * Closes the generic control view base over the connect view model, adding no behaviour of its
 * own.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Main;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Main
{
	public class ConnectViewBase : IcControlViewBase<ConnectViewModel>
	{
		public ConnectViewBase()
		{
		}
	}
}
