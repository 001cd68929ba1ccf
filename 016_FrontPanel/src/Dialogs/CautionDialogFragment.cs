/*
 * Variant of the common dialog that paints its body yellow and, when a title is set from a
 * resource id, also colours that title and its title strip yellow; every other setter and all
 * button behaviour come unchanged from NormalDialogFragment.
 */
using System;
using Android.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace FrontPanel.Dialogs
{
    public class CautionDialogFragment : NormalDialogFragment
    {
        public CautionDialogFragment(Fragment rootFragment) : base(rootFragment)
        {
            DialogView.SetBackgroundResource(Resource.Drawable.background_dialog_yellow);
        }

        public CautionDialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override NormalDialogFragment SetTitle(int titleResourceId)
        {
            var title = DialogView.FindViewById<TextView>(Resource.Id.dialog_title);
            title.SetText(titleResourceId);
            title.Visibility = ViewStates.Visible;

            // The colour is read through the root fragment's activity, so the root fragment must
            // still be attached when the title is set.
            title.SetTextColor(RootFragment.Activity.Resources.GetColor(Resource.Color.foreground_yellow));
            title.SetBackgroundResource(Resource.Drawable.background_dialog_title_yellow);

            return this;
        }
    }
}
