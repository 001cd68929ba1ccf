/*
 * Fluorescence calibration results screen. It supplies IFluorescenceCalibrationService.GetResults
 * as the fetch the base class runs on resume and refresh.
 */
using Autofac;
using FrontPanel.Fragments.BaseFragments;
using WebServices.Interfaces;

namespace FrontPanel.Fragments.Tests
{
	public class FluorescenceCalibrationResultsFragment : BaseTestResultFragment
	{
		private readonly IFluorescenceCalibrationService _calibrationService = App.Container.Resolve<IFluorescenceCalibrationService>();

		protected override System.Func<System.Threading.Tasks.Task<WebServices.DTO.TestResultsDto>> DataFetchAction()
		{
			return _calibrationService.GetResults;
		}

		protected override int GetHeaderTextResource()
		{
			return Resource.String.FluorescenceQualityControlResultsText;
		}
	}
}
