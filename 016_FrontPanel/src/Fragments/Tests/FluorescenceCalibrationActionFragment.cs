using System.Threading.Tasks;
using Autofac;
using FrontPanel.Fragments.BaseFragments;
using WebServices.DTO;
using WebServices.Interfaces;

namespace FrontPanel.Fragments.Tests
{
	/// <summary>
	/// Starts a fluorescence calibration; the request takes no options.
	/// </summary>
	public class FluorescenceCalibrationActionFragment : BaseActionFragment
	{
		private readonly IFluorescenceCalibrationService _testsService = App.Container.Resolve<IFluorescenceCalibrationService>();

		protected override int GetHeaderTextResource()
		{
			return Resource.String.FluorescenceCalibrationText;
		}

		protected override void SetUpDescription(Android.Views.View view)
		{
			GetBuildConfiguration().ContinueWith(t => Activity.RunOnUiThread(() => { SetDescriptionText(); }));
		}

		private void SetDescriptionText()
		{
			// Unknown and any unlisted build type fall back to Standard2Colors and get the plate
			// description; only Automation gets its own text.
			switch (BuildType)
			{
				case BuildTypeCode.Unknown:
					// This overwrites the inherited BuildType, so any later read in this fragment
					// sees Standard2Colors.
					BuildType = BuildTypeCode.Standard2Colors;
					_descriptionText.SetText(Resource.String.CalibrationFluorescenceDescriptionText);
					break;
				case BuildTypeCode.Standard2Colors:
				case BuildTypeCode.Standard3Colors:
					_descriptionText.SetText(Resource.String.CalibrationFluorescenceDescriptionText);
					break;
				case BuildTypeCode.Automation:
					_descriptionText.SetText(Resource.String.CalibrationFluorescenceSingleVesselDescriptionText);
					break;
				default:
					BuildType = BuildTypeCode.Standard2Colors;
					_descriptionText.SetText(Resource.String.CalibrationFluorescenceDescriptionText);
					break;
			}
		}

		protected override System.Func<Task> RunAction()
		{
			return () => _testsService.RunTest();
		}
	}
}
