/*
 * Builds the administration menu: four entries lead to zoom information, tests, tools and the RAID
 * menu, and each carries title, description and icon resource ids. Every entry's ClickAction
 * raises FragmentChangeRequested with this fragment as sender and the target fragment's type, so
 * the navigation itself is left to whoever handles that event. The header text comes from
 * GetHeaderTextResource.
 */
using System;
using FrontPanel.Fragments.BaseFragments;
using FrontPanel.Fragments.Tests;
using FrontPanel.Fragments.Tools;
using FrontPanel.ListItems;

namespace FrontPanel.Fragments
{
	public class AdministerMenuFragment : BaseMenuFragment
	{
		protected override void SetUpMenu()
		{
			MenuItems = new[]
			{
				new MenuItem
				{
					// The lambda captures this, so the handler sees the menu fragment as sender,
					// not the item.
					ClickAction = () => FragmentChangeRequested(this, typeof(ZoomInformationFragment)),
					TitleResourceId = Resource.String.administerMenuItemZoom,
					DescriptionResourceId = Resource.String.administerMenuItemZoomDetails,
					IconResourceId = Resource.Drawable.ic_zoom
				},
				new MenuItem
				{
					ClickAction = () => FragmentChangeRequested(this, typeof(TestsMenuFragment)),
					TitleResourceId = Resource.String.administerMenuItemTests,
					DescriptionResourceId = Resource.String.administerMenuItemTestsDetails,
					IconResourceId = Resource.Drawable.ic_testing
				},
				new MenuItem
				{
					ClickAction = () => FragmentChangeRequested(this, typeof(ToolsMenuFragment)),
					TitleResourceId = Resource.String.administerMenuItemTools,
					DescriptionResourceId = Resource.String.administerMenuItemToolsDetails,
					IconResourceId = Resource.Drawable.ic_tools
				},
				new MenuItem
				{
					ClickAction = () => FragmentChangeRequested(this, typeof(Raid.RaidMenuFragment)),
					TitleResourceId = Resource.String.administerMenuItemRaid,
					DescriptionResourceId = Resource.String.administerMenuItemRaidDetails,
					IconResourceId = Resource.Drawable.ic_raid
				}
			};
		}

		protected override int GetHeaderTextResource()
		{
			return Resource.String.administerMenuTitle;
		}
	}
}
