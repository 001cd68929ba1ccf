/*
 * Three-item menu that routes to the front, middle and rear spatial calibration result screens.
 * Each of those is a BaseTestResultFragment that fetches its own drawer's results.
 */
using FrontPanel.Fragments.BaseFragments;
using FrontPanel.ListItems;

namespace FrontPanel.Fragments.Tests
{
	/// <summary>
	/// Lets the user pick front, middle or rear results; reached only on full-features standard
	/// builds.
	/// </summary>
	public class SpatialCalibrationResultsMenuFragment : BaseMenuFragment
	{
		protected override int GetHeaderTextResource()
		{
			return Resource.String.SingleVesselResultsHeader;
		}

		protected override void SetUpMenu()
		{
			// No device configuration is read here, so all three items and their targets are
			// fixed.
			MenuItems = new MenuItem[] {
				new MenuItem
				{
					ClickAction = () => { FragmentChangeRequested(this, typeof(SpatialCalibrationResultsFrontFragment)); },
					TitleResourceId = Resource.String.CalibrationFrontResultsGridItemTitle,
					DescriptionResourceId = Resource.String.CalibrationFrontResultsGridItemDescription,
					IconResourceId = Resource.Drawable.PlateGridIcon
				},
				new MenuItem
				{
					ClickAction = () => { FragmentChangeRequested(this, typeof(SpatialCalibrationResultsMiddleFragment)); },
					TitleResourceId = Resource.String.CalibrationMiddleResultsGridItemTitle,
					DescriptionResourceId = Resource.String.CalibrationMiddleResultsGridItemDescription,
					IconResourceId = Resource.Drawable.PlateGridIcon
				},
				new MenuItem
				{
					ClickAction = () => { FragmentChangeRequested(this, typeof(SpatialCalibrationResultsRearFragment)); },
					TitleResourceId = Resource.String.CalibrationRearResultsGridItemTitle,
					DescriptionResourceId = Resource.String.CalibrationRearResultsGridItemDescription,
					IconResourceId = Resource.Drawable.PlateGridIcon
				},
			};
		}
	}
}
