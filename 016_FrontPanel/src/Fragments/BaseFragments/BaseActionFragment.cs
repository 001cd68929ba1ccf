/*
 * Base for screens that run one remote action from a footer button. A tap disables the button and
 * asks the status service whether an activity may start. The answer leads to a network-failure, an
 * activity-already-running or a confirmation dialog. Confirming shows a running dialog while the
 * subclass's RunAction task executes; on success it calls OnSuccessfulAction, which by default
 * requests the home screen. The dialog helpers post to the UI thread because the task
 * continuations that call them may run elsewhere. Each dialog path that does not go home
 * re-enables the footer button through one of the dialog's buttons.
 */
using System;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using Autofac;
using FrontPanel.Dialogs;
using WebServices.DTO;
using WebServices.Interfaces;

namespace FrontPanel.Fragments.BaseFragments
{
    public abstract class BaseActionFragment : BaseFragment
    {
        /// <summary>
        /// Filled only by GetBuildConfiguration; until a subclass awaits that method, these fields
        /// hold their default values.
        /// </summary>
        protected BuildTypeCode BuildType;
        protected IcEditionCode Edition;
        /// <summary>
        /// Resolved from the application's Autofac container when the fragment instance is created.
        /// </summary>
        protected readonly ISystemStatusService StatusService = App.Container.Resolve<ISystemStatusService>();
        private readonly IDashboardService DashService = App.Container.Resolve<IDashboardService>();

        /// <summary>
        /// Kept so that the running dialog shown before RunAction can be dismissed when its task
        /// finishes.
        /// </summary>
        private NormalDialogFragment _actionRunningDialog;

        private View _footerButton;
        protected TextView _descriptionText;

        protected abstract void SetUpDescription(View view);

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(LayoutResourceId(), null);

            // Looked up before SetUpDescription runs, so subclasses can fill it from there.
            _descriptionText = view.FindViewById<TextView>(Resource.Id.description);

            SetUpHeader(view);

            // Wires up the footer and subscribes its click handler once for each view that is
            // created.
            SetUpFooter(view);

            SetUpDescription(view);

            return view;
        }

        protected virtual int ActionNameResource()
        {
            return Resource.String.run;
        }

        protected virtual int LayoutResourceId()
        {
            return Resource.Layout.single_action_fragment;
        }

        protected async Task GetBuildConfiguration()
        {
            // A faulted status call makes this await throw, so both fields are left unchanged.
            DashboardDto deviceStatus = await DashService.GetDeviceStatus();
            BuildType = deviceStatus.ConfigurationDetails.BuildType;
            Edition = deviceStatus.ConfigurationDetails.Edition;
        }
        /// <summary>
        /// Override to customize what the continue button should do rather than just calling
        /// the RunAction() method directly.
        /// </summary>
        protected virtual async void ActionClickAction()
        {
            // The footer is already disabled by FooterButtonOnClick. It stays disabled until a
            // dialog button re-enables it or navigation leaves the screen.
            ShowCheckingStatusDialog();

            await StatusService
                .CanStartActivity()
                .ContinueWith(data =>
                {
                    // ContinueWith runs whether the check succeeds, fails or is cancelled, so the
                    // checking dialog is always hidden first. Result is read only after fault and
                    // cancellation have been ruled out.
                    HideCheckingStatusDialog();
                    //Uh oh, couldn't talk to the Front Panel web service...
                    if (data.IsFaulted || data.IsCanceled)
                    {
                        ShowNetworkFailureDialog();
                        return;
                    }

                    if (!data.Result)
                    {
                        ShowAnotherActivityRunningDialog();
                        return;
                    }

                    ShowConfirmDialog();
                });
        }

        /// <summary>
        /// Its OK button re-enables the footer so the user can try again.
        /// </summary>
        protected void ShowAnotherActivityRunningDialog()
        {
            Activity.RunOnUiThread(() =>
            {
                new ErrorDialogFragment(this)
                    .SetTitle(Resource.String.warn_cant_do)
                    .SetMessage(Resource.String.error_another_activity_running)
                    .SetPositiveButton(Resource.String.ok, (o, eventArgs) => EnableFooterButton())
                    .SetCancelable(false)
                    .Show(Activity.FragmentManager, "ErrorDialog");
            });
        }

        /// <summary>
        /// Yes runs the action and No only re-enables the footer. Cancelling is turned off, so one
        /// of the two buttons must close the dialog.
        /// </summary>
        protected virtual void ShowConfirmDialog()
        {
            Activity.RunOnUiThread(() =>
            {
                new NormalDialogFragment(this)
                .SetTitle(GetHeaderTextResource())
                    .SetMessage(Resource.String.action_confirmation)
                    .SetPositiveButton(Resource.String.yes, async (o, eventArgs) =>
                    {
                        ShowActivityRunningDialog();
                        // RunAction returns a factory, so the action starts only here. A fault or
                        // cancellation shows the network-failure dialog; otherwise
                        // OnSuccessfulAction runs on whatever thread the continuation uses.
                        await RunAction().Invoke().ContinueWith(data =>
                        {
                            HideActivityRunningDialog();
                            if (data.IsFaulted || data.IsCanceled)
                            {
                                ShowNetworkFailureDialog();

                                return;
                            }
                            OnSuccessfulAction();
                        });
                    })
                    .SetNegativeButton(Resource.String.no, (o, eventArgs) => EnableFooterButton())
                    .SetCancelable(false)
                    .Show(Activity.FragmentManager, "ConfirmDialog");
            });
        }

        protected abstract Func<Task> RunAction();

        protected void HideActivityRunningDialog()
        {
            // The null check allows a hide call before any running dialog has been shown.
            Activity.RunOnUiThread(() => _actionRunningDialog?.Dismiss());
        }

        protected void ShowActivityRunningDialog()
        {
            Activity.RunOnUiThread(() =>
            {
                _actionRunningDialog = new NormalDialogFragment(this)
                    .SetMessage(Resource.String.action_running)
                    .SetCancelable(false);
                _actionRunningDialog.Show(Activity.FragmentManager, "LoadingDialog");
            });
        }

        /// <summary>
        /// By default a successful action asks the host to return home, passing null as the event
        /// arguments.
        /// </summary>
        protected virtual void OnSuccessfulAction()
        {
            HomeRequested?.Invoke(this, null);
        }

        private void SetUpFooter(View view)
        {
            _footerButton = view.FindViewById(Resource.Id.footer_button_continue);

            view.FindViewById<ImageView>(Resource.Id.footer_button_icon).SetImageResource(Resource.Drawable.ic_footer_arrow_right);
            view.FindViewById<TextView>(Resource.Id.footer_button_text).SetText(ActionNameResource());

            EnableFooterButton();
        }

        protected void DisableFooterButton()
        {
            _footerButton.Enabled = false;
            _footerButton.Click -= FooterButtonOnClick;
        }

        /// <summary>
        /// Enable adds one subscription and Disable removes one, so a click runs the handler only
        /// once while the two calls alternate.
        /// </summary>
        protected void EnableFooterButton()
        {
            _footerButton.Enabled = true;
            _footerButton.Click += FooterButtonOnClick;
        }

        private void FooterButtonOnClick(object sender, EventArgs eventArgs)
        {
            // Disabling first means a second tap cannot start another status check while this one
            // is still pending.
            DisableFooterButton();
            ActionClickAction();
        }

    }
}
