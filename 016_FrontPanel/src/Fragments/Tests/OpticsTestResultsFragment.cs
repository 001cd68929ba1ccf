/*
 * Optics test results screen. It supplies IOpticsTestService.GetResults as the fetch the base
 * class runs on resume and refresh.
 */
using Autofac;
using FrontPanel.Fragments.BaseFragments;
using WebServices.Interfaces;

namespace FrontPanel.Fragments.Tests
{
	public class OpticsTestResultsFragment : BaseTestResultFragment
	{
		private readonly IOpticsTestService _calibrationService = App.Container.Resolve<IOpticsTestService>();

		protected override System.Func<System.Threading.Tasks.Task<WebServices.DTO.TestResultsDto>> DataFetchAction()
		{
			return _calibrationService.GetResults;
		}

		protected override int GetHeaderTextResource()
		{
			return Resource.String.QualityControlResultsText;
		}
	}
}
