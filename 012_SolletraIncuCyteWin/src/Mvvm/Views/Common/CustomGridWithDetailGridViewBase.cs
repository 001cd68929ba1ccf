/*
 * Declares a memberless view class; everything it does comes from IcControlViewBase, closed over
 * CustomGridWithDetailGridViewModel.
 */
using DevExpress.Mvvm;
using DevExpress.XtraSplashScreen;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Common {
	public class CustomGridWithDetailGridViewBase : IcControlViewBase<CustomGridWithDetailGridViewModel> {

	}
	
}
