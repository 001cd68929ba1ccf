/*
 * Defines a top-level utilities menu with four entries leading to zoom information, tests, tools
 * and RAID screens. SetUpMenu fills MenuItems, and GetHeaderTextResource supplies the header; both
 * are overrides of BaseMenuFragment.
 */
using System;
using FrontPanel.Fragments.BaseFragments;
using FrontPanel.Fragments.Raid;
using FrontPanel.Fragments.Tests;
using FrontPanel.Fragments.Tools;
using FrontPanel.ListItems;

namespace FrontPanel.Fragments
{
	public class UtilitiesMenuFragment : BaseMenuFragment
	{
		protected override void SetUpMenu()
		{
			// Each item pairs a click action with title, description and icon resource IDs;
			// calling SetUpMenu again replaces the whole array.
			MenuItems = new[]
			{
				new MenuItem
				{
					// Clicking only raises FragmentChangeRequested with this fragment and the
					// target's Type, not an instance.
					ClickAction = () => FragmentChangeRequested(this, typeof (ZoomInformationFragment)),
					TitleResourceId = Resource.String.zoom_list_item_title,
					DescriptionResourceId = Resource.String.zoom_list_item_description,
					IconResourceId = Resource.Drawable.zoom_info
				},
				new MenuItem
				{
					ClickAction = () => FragmentChangeRequested(this, typeof (TestsMenuFragment)),
					TitleResourceId = Resource.String.tests_list_item_title,
					DescriptionResourceId = Resource.String.tests_list_item_description,
					IconResourceId = Resource.Drawable.bug
				},
				new MenuItem
				{
					ClickAction = () => FragmentChangeRequested(this, typeof (ToolsMenuFragment)),
					TitleResourceId = Resource.String.tools_list_item_title,
					DescriptionResourceId = Resource.String.tools_list_item_description,
					IconResourceId = Resource.Drawable.hammer
				},
				new MenuItem
				{
					ClickAction = () => FragmentChangeRequested(this, typeof (RaidMenuFragment)),
					TitleResourceId = Resource.String.raid_list_item_title,
					DescriptionResourceId = Resource.String.raid_list_item_description,
					IconResourceId = Resource.Drawable.raid
				}
			};
		}

		/// <summary>
		/// Gives a string resource ID for the header, not the text itself.
		/// </summary>
		protected override int GetHeaderTextResource()
		{
			return Resource.String.frontpanel;
		}

	}
}
