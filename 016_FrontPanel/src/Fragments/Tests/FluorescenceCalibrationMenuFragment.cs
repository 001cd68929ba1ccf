/*
 * Two-item menu for fluorescence calibration: start a scan, or view results. In automation mode
 * the start item shows the disabled-calibration dialog instead of opening
 * FluorescenceCalibrationActionFragment. The results item always opens
 * FluorescenceCalibrationResultsFragment.
 */
using FrontPanel.Fragments.BaseFragments;
using FrontPanel.ListItems;

namespace FrontPanel.Fragments.Tests
{
	public class FluorescenceCalibrationMenuFragment : BaseCalibrationMenuFragment
	{
		protected override int GetHeaderTextResource()
		{
			return Resource.String.FluorescenceCalibrationMenuHeaderText;
		}

		protected override void SetUpMenu()
		{
			var startScanItem = new MenuItem
			{
				TitleResourceId = Resource.String.FluorescenceCalibrationStartScanGridTitle,
				DescriptionResourceId = Resource.String.FluorescenceCalibrationStartScanGridDescription,
				IconResourceId = Resource.Drawable.FluorescenceCalibrationGridIcon
			};
			var resultsMenuItem = new MenuItem
			{
				ClickAction = () =>
				{
					FragmentChangeRequested(this, typeof(FluorescenceCalibrationResultsFragment));
				},
				TitleResourceId = Resource.String.CalibrationResultsGridItemTitle,
				DescriptionResourceId = Resource.String.CalibrationResultsGridItemDescription,
				IconResourceId = Resource.Drawable.PlateGridIcon
			};

			// Blocks until device status returns. The start item's action is fixed from this one
			// reading until SetUpMenu runs again.
			var config = GetConfigurationDetails();

			if (config.AutomationModeEnabled)
			{
				startScanItem.ClickAction = () => { DenyCalibrations(Resource.String.FluorescenceCalibrationText); };
			}
			else
			{
				startScanItem.ClickAction = () =>
				{
					FragmentChangeRequested(this, typeof(FluorescenceCalibrationActionFragment));
				};
			}

			MenuItems = new MenuItem[2];
			MenuItems[0] = startScanItem;
			MenuItems[1] = resultsMenuItem;
		}
	}
}
