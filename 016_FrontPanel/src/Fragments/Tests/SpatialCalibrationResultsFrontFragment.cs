/*
 * Front-drawer spatial calibration results screen. It fetches through GetFrontResults, and its
 * header switches to the single-vessel text on automation builds or the limited edition.
 */
using Autofac;
using FrontPanel.Fragments.BaseFragments;
using WebServices.DTO;
using WebServices.Interfaces;

namespace FrontPanel.Fragments.Tests
{
	public class SpatialCalibrationResultsFrontFragment : BaseTestResultFragment
	{
		private readonly ISpatialCalibrationTestsService _calibrationService = App.Container.Resolve<ISpatialCalibrationTestsService>();

		protected override System.Func<System.Threading.Tasks.Task<WebServices.DTO.TestResultsDto>> DataFetchAction()
		{
			return _calibrationService.GetFrontResults;
		}

		protected override int GetHeaderTextResource()
		{
			return GetHeaderText();
		}

		private int GetHeaderText()
		{
			// Blocks until device status returns. The same fragment serves single-vessel builds,
			// which reach it directly from the spatial calibration menu.
			var config = GetConfigurationDetails();
			if (config.BuildType == BuildTypeCode.Automation || config.Edition == IcEditionCode.LimitedFeatures)
			{
				return Resource.String.SingleVesselResultsHeader;
			}

			return Resource.String.CalibrationFrontResultsHeaderText;
		}
	}
}
