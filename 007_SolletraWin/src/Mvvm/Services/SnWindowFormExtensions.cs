/*
 * Shows an SnWindowForm modally or modelessly over an owner form worked out from an arbitrary
 * owner object, centring it on that form when one is found and on the screen otherwise.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.Win.Forms;

namespace Solletra.Win.Mvvm.Services
{
    public static class SnWindowFormExtensions
    {
        public static void ShowEx(this SnWindowForm windowForm, object owner, bool isModal)
        {
            Form ownerForm = null;
            // With a null owner no lookup runs, so the window is centred on screen; a non-null
            // owner falls back from Form, to the Control's containing form, to SnWin.GuessOwner.
            if (owner != null)
            {
                ownerForm = owner as Form;
                if (ownerForm == null)
                {
                    ownerForm = (owner as Control)?.FindForm();
                }
                if (ownerForm == null)
                {
                    ownerForm = SnWin.GuessOwner();
                }
            }

            windowForm.StartPosition = ownerForm == null
                                           ? FormStartPosition.CenterScreen
                                           : FormStartPosition.CenterParent;

            ownerForm?.Activate();

            if (isModal)
            {
                if (ownerForm == null)
                    windowForm.ShowDialog();
                else
                    windowForm.ShowDialog(ownerForm);
            }
            else
            {
                if (ownerForm == null)
                    windowForm.Show();
                else
                    windowForm.Show(ownerForm);
            }
        }
    }
}
