/*
 * Builds the power submenu with two entries, restart and shut down, each opening its action
 * fragment by raising FragmentChangeRequested with the target type; the header comes from
 * powerMenuTitle.
 */
using System;
using FrontPanel.Fragments.BaseFragments;
using FrontPanel.ListItems;

namespace FrontPanel.Fragments.Tools
{
	public class PowerMenuFragment : BaseMenuFragment
	{
		protected override int GetHeaderTextResource()
		{
			return Resource.String.powerMenuTitle;
		}

		protected override void SetUpMenu()
		{
			MenuItems = new[]
			{
				new MenuItem
				{
					// Both targets are power-down action fragments that differ only in their
					// resources and the controller call they run.
					ClickAction = () => FragmentChangeRequested(this, typeof(RestartActionFragment)),
					TitleResourceId = Resource.String.powerMenuItemRestart,
					DescriptionResourceId = Resource.String.powerMenuItemRestartDetails,
					IconResourceId = Resource.Drawable.ic_restart
				},
				new MenuItem
				{
					ClickAction = () => FragmentChangeRequested(this, typeof(ShutDownActionFragment)),
					TitleResourceId = Resource.String.powerMenuItemShutDown,
					DescriptionResourceId = Resource.String.powerMenuItemShutDownDetails,
					IconResourceId = Resource.Drawable.ic_shut_down
				}
			};
		}
	}
}
