/*
 * Builds the RAID submenu with two entries, one opening the silence-alarm action and one opening
 * the RAID status screen; each entry's ClickAction raises FragmentChangeRequested with the target
 * fragment type, and the header comes from raidMenuTitle.
 */
using System;
using FrontPanel.Fragments.BaseFragments;
using FrontPanel.ListItems;

namespace FrontPanel.Fragments.Raid
{
	public class RaidMenuFragment : BaseMenuFragment
	{
		protected override int GetHeaderTextResource()
		{
			return Resource.String.raidMenuTitle;
		}

		protected override void SetUpMenu()
		{
			MenuItems = new[]
			{
				new MenuItem
				{
					ClickAction = () => FragmentChangeRequested(this, typeof(SilenceRaidActionFragment)),
					TitleResourceId = Resource.String.raidMenuSilenceTitle,
					DescriptionResourceId = Resource.String.raidMenuSilenceDescription,
					IconResourceId = Resource.Drawable.ic_silence_raid
				},
				new MenuItem
				{
					ClickAction = () => FragmentChangeRequested(this, typeof(RaidStatusFragment)),
					TitleResourceId = Resource.String.raidMenuStatusTitle,
					DescriptionResourceId = Resource.String.raidMenuStatusDescription,
					IconResourceId = Resource.Drawable.ic_raid
				}
			};
		}
	}
}
