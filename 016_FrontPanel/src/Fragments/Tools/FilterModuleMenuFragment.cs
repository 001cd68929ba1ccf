/*
 * Builds the filter module submenu with two entries, one opening the detection status screen and
 * one opening the reset action. Each entry's ClickAction raises FragmentChangeRequested with the
 * target fragment type, and the header comes from filterModuleMenuTitle.
 */
using System;
using FrontPanel.Fragments.BaseFragments;
using FrontPanel.ListItems;

namespace FrontPanel.Fragments.Tools
{
	public class FilterModuleMenuFragment : BaseMenuFragment
	{
		protected override int GetHeaderTextResource()
		{
			return Resource.String.filterModuleMenuTitle;
		}

		protected override void SetUpMenu()
		{
			MenuItems = new[]
			{
				new MenuItem
				{
					ClickAction = () => FragmentChangeRequested(this, typeof(FilterModuleStatusFragment)),
					TitleResourceId = Resource.String.filterModuleMenuStatusTitle,
					DescriptionResourceId = Resource.String.filterModuleMenuStatusDescription,
					IconResourceId = Resource.Drawable.ic_cube_swap
				},
				new MenuItem
				{
					ClickAction = () => FragmentChangeRequested(this, typeof(ResetFilterModuleActionFragment)),
					TitleResourceId = Resource.String.filterModuleMenuSwapTitle,
					DescriptionResourceId = Resource.String.filterModuleMenuSwapDescription,
					IconResourceId = Resource.Drawable.ic_restart
				}
			};
		}
	}
}
