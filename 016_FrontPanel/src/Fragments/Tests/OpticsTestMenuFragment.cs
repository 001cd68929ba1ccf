/*
 * Two-item optics test menu: start a test, or view results. In automation mode the start item
 * shows the disabled-calibration dialog instead of opening OpticsTestActionFragment. The results
 * item always opens OpticsTestResultsFragment.
 */
using FrontPanel.Fragments.BaseFragments;
using FrontPanel.ListItems;

namespace FrontPanel.Fragments.Tests
{
	public class OpticsTestMenuFragment : BaseCalibrationMenuFragment
	{
		protected override int GetHeaderTextResource()
		{
			return Resource.String.OpticsTestMenuHeaderText;
		}

		protected override void SetUpMenu()
		{
			var startScanItem = new MenuItem
			{
				TitleResourceId = Resource.String.OpticsCalibrationGridTitle,
				DescriptionResourceId = Resource.String.OpticsCalibrationGridDescription,
				IconResourceId = Resource.Drawable.CalibrationGridIcon
			};
			var resultsMenuItem = new MenuItem
			{
				ClickAction = () =>
				{
					FragmentChangeRequested(this, typeof(OpticsTestResultsFragment));
				},
				TitleResourceId = Resource.String.CalibrationResultsGridItemTitle,
				DescriptionResourceId = Resource.String.OpticsCalibrationResultsGridItemDescription,
				IconResourceId = Resource.Drawable.PlateGridIcon
			};

			// Blocks until device status returns. The start item's action depends only on this one
			// reading.
			var config = GetConfigurationDetails();

			if (config.AutomationModeEnabled)
			{
				startScanItem.ClickAction = () => { DenyCalibrations(Resource.String.OpticsTestText); };
			}
			else
			{
				startScanItem.ClickAction = () =>
				{
					FragmentChangeRequested(this, typeof(OpticsTestActionFragment));
				};
			}


			MenuItems = new MenuItem[2];
			MenuItems[0] = startScanItem;
			MenuItems[1] = resultsMenuItem;
		}
	}
}
