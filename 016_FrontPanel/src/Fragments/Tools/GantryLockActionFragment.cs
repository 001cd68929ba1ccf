/*
 * Defines the gantry lock release action, whose run is ISystemToolsService.DisengageGantryLockPin.
 * ActionClickAction shows the checking dialog and asks StatusService.CanStartActivity. A faulted
 * or cancelled check shows the network failure dialog, and a false answer shows the
 * another-activity dialog. A true answer runs the action under the activity-running dialog and
 * raises HomeRequested once it completes.
 */
using System;
using FrontPanel.Fragments.BaseFragments;
using Task = System.Threading.Tasks.Task;
using Android.Views;
using Android.Widget;
using WebServices.Interfaces;
using Autofac;

namespace FrontPanel.Fragments.Tools
{
    public class GantryLockActionFragment : BaseActionFragment
    {
        private readonly ISystemToolsService _toolsService = App.Container.Resolve<ISystemToolsService>();

        protected override int GetHeaderTextResource()
        {
            return Resource.String.gantryLockHeader;
        }

        protected override void SetUpDescription(View view)
        {
            view.FindViewById<TextView>(Resource.Id.textView_activityDescription).SetText(Resource.String.gantryLockDescription);
        }

        protected override int ActionNameResource()
        {
	        return Resource.String.gantryLockName;
		}

        protected override Func<Task> RunAction()
        {
            return _toolsService.DisengageGantryLockPin;
        }

        protected override async void ActionClickAction()
        {
            ShowCheckingStatusDialog();

            await StatusService.CanStartActivity()
            .ContinueWith(async data =>
            {
                // Hidden before any branch, so it is never left up after the check completes,
                // whatever the outcome.
                HideCheckingStatusDialog();

                if (data.IsFaulted || data.IsCanceled)
                {
                    ShowNetworkFailureDialog();
                    return;
                }
                
                if (!data.Result)
                {
                    ShowAnotherActivityRunningDialog();
                }
                else
                {
                    ShowActivityRunningDialog();
                    await RunAction().Invoke().ContinueWith(result =>
                    {
                        HideActivityRunningDialog();

                        if (result.IsFaulted || result.IsCanceled)
                        {
                            ShowNetworkFailureDialog();
                            return;
                        }

                        // Raised with null arguments, and only after the disengage call succeeds.
                        HomeRequested?.Invoke(this, null);
                    });
                }
            });
        }
    }
}
