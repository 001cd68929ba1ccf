using Autofac;
using FrontPanel.Fragments.BaseFragments;
using WebServices.Interfaces;

namespace FrontPanel.Fragments.Tests
{
	public class FluorescenceCalibrationResultsFragment : BaseTestResultFragment
	{
		private readonly IFluorescenceCalibrationService _calibrationService = App.Container.Resolve<IFluorescenceCalibrationService>();

		protected override int GetHeaderTextResource()
		{
			return Resource.String.FluorescenceQualityControlResultsText;
		}
	}
}
