/*
 * Non-generic base that fixes IcControlViewBase to VesselInformationViewModel, so the partial
 * VesselInformationView can inherit a concrete type.
 */
using DevExpress.Utils.MVVM.UI;
using Solletra.Mvvm.Services;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.DeepView;

namespace Solletra.IncuCyte.Win.Mvvm.Views.DeepView
{
	// <summary>
	// BASE CLASS
	// </summary>
	public class VesselInformationViewBase : IcControlViewBase< VesselInformationViewModel >
	{
		public VesselInformationViewBase() : base() { }
	}
}
