/*
 * Builds the tools menu with four entries: the warmup and gantry lock actions, plus the filter
 * module and power submenus. Each entry's ClickAction raises FragmentChangeRequested with this
 * fragment and the target type, so these menus form a tree reached from the administration menu.
 * The header comes from toolsTitle.
 */
using System;
using FrontPanel.Fragments.BaseFragments;
using FrontPanel.ListItems;

namespace FrontPanel.Fragments.Tools
{
    public class ToolsMenuFragment : BaseMenuFragment
    {
		protected override int GetHeaderTextResource()
		{
			return Resource.String.toolsTitle;
		}

		protected override void SetUpMenu()
		{
			MenuItems = new[]
			{
				new MenuItem
				{
					// Warmup and gantry lock open action screens directly; the other two entries
					// open further menus.
					ClickAction = () => FragmentChangeRequested(this, typeof(WarmupActionFragment)),
					TitleResourceId = Resource.String.toolsWarmupTitle,
					DescriptionResourceId = Resource.String.toolsWarmupDescription,
					IconResourceId = Resource.Drawable.ic_warmup
				},
				new MenuItem
				{
					ClickAction = () => FragmentChangeRequested(this, typeof(GantryLockActionFragment)),
					TitleResourceId = Resource.String.toolsGantryLockTitle,
					DescriptionResourceId = Resource.String.toolsGantryLockDescription,
					IconResourceId = Resource.Drawable.ic_unlock
				},
				new MenuItem
				{
					ClickAction = () => FragmentChangeRequested(this, typeof(FilterModuleMenuFragment)),
					TitleResourceId = Resource.String.cubeImplementMenuItemTitle,
					DescriptionResourceId = Resource.String.cubeImplementMenuItemDescription,
					IconResourceId = Resource.Drawable.ic_unlock
				},
				new MenuItem
				{
					ClickAction = () => FragmentChangeRequested(this, typeof(PowerMenuFragment)),
					TitleResourceId = Resource.String.toolsPowerMenuTitle,
					DescriptionResourceId = Resource.String.toolsPowerMenuDescription,
					IconResourceId = Resource.Drawable.ic_shut_down
				}
			};
        }
    }
}
