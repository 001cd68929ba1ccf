namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
	using System.Windows.Forms;
	using Client;
	using DevExpress.XtraBars.Docking2010.Views;
	using DevExpress.XtraBars.Docking2010.Views.Tabbed;
	using Solletra.Win;
	using IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;

	/// <summary>
	/// Base view bound to the vessel graph view model.
	/// </summary>
	public class VesselGraphViewBase : IcControlViewBase<VesselGraphViewModel>
	{
		/// <summary>
		/// Derived views that declare no base call rely on this public parameterless constructor
		/// being present.
		/// </summary>
		public VesselGraphViewBase()
		{
		}
	}
}
