/*
 * Two-item spatial calibration menu. In automation mode the start item shows the
 * disabled-calibration dialog instead of opening SpatialCalibrationActionFragment. The results
 * item opens either the front results directly or the drawer-choice menu, depending on build type
 * and edition.
 */
using FrontPanel.Fragments.BaseFragments;
using FrontPanel.ListItems;
using WebServices.DTO;

namespace FrontPanel.Fragments.Tests
{
	public class SpatialCalibrationMenuFragment : BaseCalibrationMenuFragment
	{
		protected override int GetHeaderTextResource()
		{
			return Resource.String.SpatialCalibrationMenuHeaderText;
		}

		protected override void SetUpMenu()
		{
			var startScanItem = new MenuItem
			{
				TitleResourceId = Resource.String.SpatialCalibrationStartScanGridTitle,
				DescriptionResourceId = Resource.String.SpatialCalibrationStartScanGridDescription,
				IconResourceId = Resource.Drawable.SpatialCalibrationGridIcon
			};
			var resultsMenuItem = new MenuItem
			{
				TitleResourceId = Resource.String.CalibrationResultsGridItemTitle,
				DescriptionResourceId = Resource.String.CalibrationResultsGridItemDescription,
				IconResourceId = Resource.Drawable.PlateGridIcon
			};

			// One blocking read supplies both AutomationModeEnabled and the build type and edition
			// used below.
			var config = GetConfigurationDetails();

			if (config.AutomationModeEnabled)
			{
				startScanItem.ClickAction = () => { DenyCalibrations(Resource.String.SpatialCalibrationHeaderText); };
			}
			else
			{
				startScanItem.ClickAction = () =>
				{
					FragmentChangeRequested(this, typeof(SpatialCalibrationActionFragment));
				};
			}

			// Only a full-features standard build gets the front/middle/rear
			// menu. Every other build goes straight to the front results.
			if ((config.BuildType != BuildTypeCode.Standard2Colors && config.BuildType != BuildTypeCode.Standard3Colors) ||
			    config.Edition != IcEditionCode.FullFeatures)
			{
				// For example, a Standard3Colors build with LimitedFeatures, or any Automation
				// build, lands here.
				resultsMenuItem.ClickAction = () =>
				{
					FragmentChangeRequested(this, typeof(SpatialCalibrationResultsFrontFragment));
				};
			}
			else
			{
				resultsMenuItem.ClickAction = () =>
				{
					FragmentChangeRequested(this, typeof(SpatialCalibrationResultsMenuFragment));
				};
			}

			MenuItems = new MenuItem[2];
			MenuItems[0] = startScanItem;
			MenuItems[1] = resultsMenuItem;
		}
	}
}
