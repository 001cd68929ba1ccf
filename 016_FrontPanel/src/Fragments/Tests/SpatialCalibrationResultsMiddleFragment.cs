/*
 * Middle-drawer spatial calibration results screen. It supplies GetMiddleResults as the fetch the
 * base class runs on resume and refresh.
 */
using Autofac;
using FrontPanel.Fragments.BaseFragments;
using WebServices.Interfaces;

namespace FrontPanel.Fragments.Tests
{
	public class SpatialCalibrationResultsMiddleFragment : BaseTestResultFragment
	{
		private readonly ISpatialCalibrationTestsService _calibrationService = App.Container.Resolve<ISpatialCalibrationTestsService>();

		protected override System.Func<System.Threading.Tasks.Task<WebServices.DTO.TestResultsDto>> DataFetchAction()
		{
			return _calibrationService.GetMiddleResults;
		}

		protected override int GetHeaderTextResource()
		{
			return Resource.String.CalibrationMiddleResultsHeaderText;
		}
	}
}
