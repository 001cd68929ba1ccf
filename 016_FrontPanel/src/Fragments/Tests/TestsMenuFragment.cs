/*
 * Top calibrations menu with four items: optics test, spatial calibration and fluorescence
 * calibration submenus, plus a run-all-tests action. Only the all-tests item depends on the device
 * configuration. The submenus do their own automation-mode check when they build their start
 * items.
 */
using FrontPanel.Fragments.BaseFragments;
using FrontPanel.ListItems;

namespace FrontPanel.Fragments.Tests
{
	public class TestsMenuFragment : BaseCalibrationMenuFragment
	{
		protected override int GetHeaderTextResource()
		{
			return Resource.String.CalibrationsHeaderText;
		}

		protected override void SetUpMenu()
		{
			// Item order sets the grid order. The all-tests item must stay at index 3 for the
			// lookup below.
			MenuItems = new[]
			{
				new MenuItem
				{
					ClickAction = () => { FragmentChangeRequested(this, typeof(OpticsTestMenuFragment)); },
					TitleResourceId = Resource.String.QualityControlGridTitle,
					DescriptionResourceId = Resource.String.QualityControlGridDescription,
					IconResourceId = Resource.Drawable.CalibrationGridIcon
				},
				new MenuItem
				{
					ClickAction = () => { FragmentChangeRequested(this, typeof(SpatialCalibrationMenuFragment)); },
					TitleResourceId = Resource.String.SpatialCalibrationGridTitle,
					DescriptionResourceId = Resource.String.SpatialCalibrationGridDescription,
					IconResourceId = Resource.Drawable.SpatialCalibrationGridIcon
				},
				new MenuItem
				{
					ClickAction = () => { FragmentChangeRequested(this, typeof(FluorescenceCalibrationMenuFragment)); },
					TitleResourceId = Resource.String.FluorescenceCalibrationGridTitle,
					DescriptionResourceId = Resource.String.FluorescenceCalibrationGridDescription,
					IconResourceId = Resource.Drawable.FluorescenceCalibrationGridIcon
				},

				new MenuItem
				{
					TitleResourceId = Resource.String.AllTestsGridTitle,
					DescriptionResourceId = Resource.String.AllTestsGridDescription,
					IconResourceId = Resource.Drawable.AllTestsGridIcon
				},
			};
			// The all-tests item's action is attached after the array is built because it depends
			// on the blocking configuration read.
			var testsItem = MenuItems[3];
			var config = GetConfigurationDetails();

			if (config.AutomationModeEnabled)
			{
				// In automation mode, tapping shows the disabled-calibration dialog instead of
				// opening AllTestsActionFragment.
				testsItem.ClickAction = () => { DenyCalibrations(Resource.String.CalibrationAllText); };
			}
			else
			{
				testsItem.ClickAction = () => { FragmentChangeRequested(this, typeof(AllTestsActionFragment)); };
			}
		}
	}
}
