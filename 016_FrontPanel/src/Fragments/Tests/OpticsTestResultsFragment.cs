using Autofac;
using FrontPanel.Fragments.BaseFragments;
using WebServices.Interfaces;

namespace FrontPanel.Fragments.Tests
{
	/// <summary>
	/// Shows optics test results, one tab per magnification.
	/// </summary>
	public class OpticsTestResultsFragment : BaseTestResultFragment
	{
		private readonly IOpticsTestService _calibrationService = App.Container.Resolve<IOpticsTestService>();

		protected override int GetHeaderTextResource()
		{
			return Resource.String.QualityControlResultsText;
		}
	}
}
