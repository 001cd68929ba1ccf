/*
 * Action screen that, on a footer tap, checks power-down availability instead of general activity
 * status before asking for confirmation. When power-down is not available, it shows an error whose
 * message is formatted with the subclass's prompt word, and that dialog's OK button re-enables the
 * footer.
 */
using Android.Views;
using Autofac;
using FrontPanel.Dialogs;
using WebServices.Interfaces;

namespace FrontPanel.Fragments.BaseFragments
{
    public abstract class BasePowerDownActionFragment : BaseActionFragment
    {
        private readonly ISystemStatusService _systemStatusService = App.Container.Resolve<ISystemStatusService>();

        protected abstract int GetPromptWordResourceId();

        protected override async void ActionClickAction()
        {
            ShowCheckingStatusDialog();

            await _systemStatusService
                .GetPowerdownAvailability()
                .ContinueWith(data =>
                {
                    HideCheckingStatusDialog();
                    // A faulted or cancelled check shows the network-failure dialog, whose OK
                    // button goes home.
                    if (data.IsFaulted || data.IsCanceled)
                    {
                        HideCheckingStatusDialog();
                        ShowNetworkFailureDialog();
                        return;
                    }

                    if (data.Result)
                    {
                        ShowConfirmDialog();
                        return;
                    }
                    new ErrorDialogFragment(this)
                        .SetTitle(Resource.String.warn_cant_do)
                        .SetMessage(string.Format(Resources.GetString(Resource.String.warn_cant_do_subboard_powerdown), Resources.GetString(GetPromptWordResourceId())))
                        .SetCancelable(false)
                        .SetPositiveButton(Resource.String.ok, (o, eventArgs) => EnableFooterButton())
                        .Show(Activity.FragmentManager, "ConfirmDialog");
                });

        }
    }
}
