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
			// Unknown and any unlisted build type fall back to SixPlateOrCustom and get the plate
			// description; only SingleVessel gets its own text.
			switch (BuildType)
			{
				case BuildTypeCode.Unknown:
					// This overwrites the inherited BuildType, so any later read in this fragment
					// sees SixPlateOrCustom.
					BuildType = BuildTypeCode.SixPlateOrCustom;
					_descriptionText.SetText(Resource.String.CalibrationFluorescenceDescriptionText);
					break;
				case BuildTypeCode.SixPlateOrCustom:
				case BuildTypeCode.TenPlate:
					_descriptionText.SetText(Resource.String.CalibrationFluorescenceDescriptionText);
					break;
				case BuildTypeCode.SingleVessel:
					_descriptionText.SetText(Resource.String.CalibrationFluorescenceSingleVesselDescriptionText);
					break;
				default:
					BuildType = BuildTypeCode.SixPlateOrCustom;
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
