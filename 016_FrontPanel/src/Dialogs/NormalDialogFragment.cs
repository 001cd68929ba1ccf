/*
 * Builds an alert dialog from one inflated layout and wraps it in a DialogFragment so it can be
 * shown through a FragmentManager. Callers chain setters on a new instance, each of which fills
 * and unhides one part of the view, and then call Show. OnCreateDialog shows the prepared builder
 * and keeps the resulting dialog so that button clicks can close it. The button setters share a
 * flag that decides whether the button strip or the spacer between buttons is revealed. Dismissal
 * and cancellation are passed on to the root fragment when it implements IDialogInterface.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace FrontPanel.Dialogs
{
    public class NormalDialogFragment : DialogFragment
    {
        /// <summary>
        /// The fragment whose activity supplies the inflater, the builder context and the
        /// resources; it must be attached when the dialog is constructed.
        /// </summary>
        protected readonly Fragment RootFragment;
        protected readonly View DialogView;
        /// <summary>
        /// Set only when the fragment creates its dialog; the button click handlers use it to close
        /// the dialog.
        /// </summary>
        private AlertDialog _dialog;
        protected readonly AlertDialog.Builder Builder;
        /// <summary>
        /// Becomes true after the first button setter runs; until then the button strip stays
        /// hidden and no spacer is shown.
        /// </summary>
        private bool _isEitherButtonVisible;

        public NormalDialogFragment(Fragment rootFragment)
        {
            RootFragment = rootFragment;
            DialogView = RootFragment.Activity.LayoutInflater.Inflate(Resource.Layout.default_dialog, null);
            Builder = new AlertDialog.Builder(RootFragment.Activity).SetView(DialogView);
        }

        /// <summary>
        /// Used when the runtime recreates the object from a Java handle; the root fragment, the
        /// view and the builder stay null on this path.
        /// </summary>
        protected NormalDialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // Show both builds and displays the alert dialog, and that same instance is returned
            // as this fragment's dialog.
            _dialog = Builder.Show();
            return _dialog;
        }

        public virtual NormalDialogFragment SetTitle(int titleResourceId)
        {
            var title = DialogView.FindViewById<TextView>(Resource.Id.dialog_title);
            title.SetText(titleResourceId);
            title.Visibility = ViewStates.Visible;
            return this;
        }

        public virtual NormalDialogFragment SetTitle(string title)
        {
            var dialogTitle = DialogView.FindViewById<TextView>(Resource.Id.dialog_title);
            dialogTitle.SetText(title, TextView.BufferType.Normal);
            dialogTitle.Visibility = ViewStates.Visible;
            return this;
        }

        public NormalDialogFragment SetMessage(int messageResourceId)
        {
            var message = DialogView.FindViewById<TextView>(Resource.Id.dialog_message);
            message.SetText(messageResourceId);
            message.Visibility = ViewStates.Visible;
            return this;
        }

        public NormalDialogFragment SetMessage(string message)
        {
            var dialogMessage = DialogView.FindViewById<TextView>(Resource.Id.dialog_message);
            dialogMessage.Text = message;
            dialogMessage.Visibility = ViewStates.Visible;
            return this;
        }

        public NormalDialogFragment SetPositiveButton(int buttonTextResourceId, EventHandler clickHandler)
        {
            //If this button or setNegativeButton are the first to be shown, the button holder needs to become visible
            ShowButtonSectionIfNeeded();

            //If this button or setNegativeButton are the second one to be shown, the spacer needs to become visible
            ShowSpacerIfNeeded();

            // Each call adds one more click handler. A click closes the dialog first and then runs
            // the caller's handler, which may be null.
            var button = DialogView.FindViewById<TextView>(Resource.Id.dialog_positive_button);
            button.SetText(buttonTextResourceId);
            button.Click += (sender, args) =>
            {
                _dialog.Dismiss();
                clickHandler?.Invoke(sender, args);
            };

            button.Visibility = ViewStates.Visible;

            // The flag is set only after both helpers have run, which is why the first button call
            // reveals the strip and the second reveals the spacer. For example, with positive then
            // negative, the first call sees false and shows the strip, and the second call sees
            // true and shows the spacer.
            _isEitherButtonVisible = true;

            return this;
        }

        public NormalDialogFragment SetNegativeButton(int buttonTextResourceId, EventHandler clickHandler)
        {
            ShowButtonSectionIfNeeded();
            ShowSpacerIfNeeded();

            var button = DialogView.FindViewById<TextView>(Resource.Id.dialog_negative_button);
            button.SetText(buttonTextResourceId);
            button.Click += (sender, args) =>
            {
                _dialog.Dismiss();
                clickHandler?.Invoke(sender, args);
            };

            button.Visibility = ViewStates.Visible;

            _isEitherButtonVisible = true;

            return this;
        }

        public NormalDialogFragment SetCancelable(bool cancelable)
        {
            Cancelable = cancelable;
            return this;
        }

        /// <summary>
        /// Dismissal is passed on only when the root fragment implements IDialogInterface. Only the
        /// closing of this fragment's own dialog reaches the base, which removes the fragment; callers
        /// also call this before Show, when the fragment is not added yet.
        /// </summary>
        public override void OnDismiss(IDialogInterface dialog)
        {
            if (dialog == Dialog)
                base.OnDismiss(dialog);
            (RootFragment as IDialogInterface)?.Dismiss();
        }

        /// <summary>
        /// A user cancel is forwarded to the root fragment in the same way as a dismissal, but the
        /// base handler is not called here.
        /// </summary>
        public override void OnCancel(IDialogInterface dialog)
        {
            (RootFragment as IDialogInterface)?.Dismiss();
        }

        private void ShowSpacerIfNeeded()
        {
            if (!_isEitherButtonVisible) 
                return;

            DialogView.FindViewById(Resource.Id.center_spacer).Visibility = ViewStates.Visible;
        }

        private void ShowButtonSectionIfNeeded()
        {
            if (_isEitherButtonVisible) return;

            DialogView.FindViewById(Resource.Id.dialog_buttons).Visibility = ViewStates.Visible;
        }
    }
}
