/*
 * Defines the silence-alarm action screen. The action button goes straight to the confirmation
 * dialog without a status check, the action run is IRaidService.SilenceAlarm, and after success
 * BackRequested is raised with AdministerMenuFragment as the target type.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Autofac;
using FrontPanel.Fragments.BaseFragments;
using WebServices.Interfaces;
using Task = System.Threading.Tasks.Task;

namespace FrontPanel.Fragments.Raid
{
	public class SilenceRaidActionFragment : BaseActionFragment
	{
		private readonly IRaidService _raidService = App.Container.Resolve<IRaidService>();

		protected override int GetHeaderTextResource()
		{
			return Resource.String.SilenceRaidActionHeader;
		}

		protected override void SetUpDescription(View view)
		{
			view.FindViewById<TextView>(Resource.Id.textView_activityDescription).SetText(Resource.String.silenceRaidDescription);
		}

		protected override void ActionClickAction()
		{
			ShowConfirmDialog();
		}

		protected override Func<Task> RunAction()
		{
			return _raidService.SilenceAlarm;
		}

		protected override void OnSuccessfulAction()
		{
			// The null-conditional call skips navigation when no handler is attached.
			BackRequested?.Invoke(this, typeof(AdministerMenuFragment));
		}
	}
}
