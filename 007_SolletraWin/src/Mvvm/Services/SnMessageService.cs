/*
 * Maps message-box requests from view models onto SnMessageForm dialogs and converts the WinForms
 * DialogResult back into the MVVM MessageResult. Each call builds a form through one of the
 * SnMessageForm factory methods and shows it modally through ShowDialogEx. ShowDialogEx finds a
 * window to own the dialog, moves the call onto that owner's thread when needed, and falls back to
 * an ownerless dialog if showing fails. UnderConstruction is a static helper that uses the same
 * path, and its outcome also depends on whether Ctrl is held when it is called.
 */
using DevExpress.Mvvm;
using Solletra.Mvvm.Services;
using Solletra.Win.Forms;
using System;
using System.Windows.Forms;

namespace Solletra.Win.Mvvm.Services
{
    public class SnMessageService : IMessageService
    {
        #region Public methods

        public void ShowDetails(object owner, string content, string details, string caption, MessageIcon icon)
        {
            // The dialog result is discarded here; the overload below returns it.
            SnMessageForm.CreateForDetails(content, details, caption, icon).ShowDialogEx(owner);
        }

        public MessageResult ShowDetails(object owner, string content, string details, string caption, MessageButton button, MessageIcon icon)
        {
            SnMessageForm messageForm = SnMessageForm.CreateForDetails(content, details, caption, button, icon);
            return TranslateDialogResult(messageForm.ShowDialogEx(owner));
        }

        public MessageResult Show(object owner, string content, string caption, MessageButton buttons, MessageIcon icon)
        {
            DialogResult dialogResult = SnMessageForm.CreateForMessage(content, caption, buttons, icon).ShowDialogEx(owner);
            return TranslateDialogResult(dialogResult);
        }

        public MessageResult ShowOptOut(object owner, string content, string caption, Action<bool> onOptOutSet, bool initialOptOutState, MessageButton buttons, MessageIcon icon)
        {
            DialogResult dialogResult = SnMessageForm.CreateForOptOut(content, caption, onOptOutSet, initialOptOutState, buttons, icon).ShowDialogEx(owner);
            return TranslateDialogResult(dialogResult);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Only OK, Cancel, Yes and No have counterparts; any other result, such as Abort, Retry,
        /// Ignore or None, becomes MessageResult.None.
        /// </summary>
        private MessageResult TranslateDialogResult(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.OK:
                    return MessageResult.OK;
                case DialogResult.Cancel:
                    return MessageResult.Cancel;
                case DialogResult.Yes:
                    return MessageResult.Yes;
                case DialogResult.No:
                    return MessageResult.No;
                default:
                    return MessageResult.None;
            }
        }

        public static bool UnderConstruction(
            object owner,
            string activityUnderConstruction,
            string productName,
            bool allowCancel,
            string underConstructionMessage = "",
            bool blocked = true)
        {
            // Ctrl is read once, before the dialog is shown, so pressing or releasing it while the
            // dialog is open does not change the outcome.
            bool ctrlNotPressed = !SnWin.SnKeys.IsCtrlPressed;
            string messageStr = $"'{activityUnderConstruction}' is under construction in {productName}";
            string messageTitle = "Under Construction: ";

            MessageIcon icon;

            if (blocked)
            {
                if (ctrlNotPressed)
                {
                    messageStr += " and currently unavailable.";
                    messageTitle += "Blocked";
                    icon = MessageIcon.Error;
                }
                else
                {
                    messageStr += ".<br><br>Pressing Ctrl allows you to continue *but* this may crash or improperly/incompletely save the results ...";
                    messageTitle += "Block Bypass Requested";
                    icon = MessageIcon.Warning;
                }
            }
            else
            {
                // When not blocked, the title stays "Under Construction: " with nothing after it,
                // and the caller's message is appended after a period; with the default empty
                // message the text ends in ". ".
                icon = MessageIcon.Information;
                messageStr += $". {underConstructionMessage}";
            }

            MessageButton buttons = MessageButton.OK;
            if (allowCancel)
                buttons = MessageButton.OKCancel;

            DialogResult dialogResult = SnMessageForm.CreateForMessage(messageStr, messageTitle, buttons, icon).ShowDialogEx(owner);

            // With Cancel allowed, only OK gives true, even while Ctrl is held. Without Cancel,
            // the result is true unless blocked without Ctrl held.
            if (allowCancel)
                return dialogResult == DialogResult.OK;

            return !blocked || !ctrlNotPressed;
        }

        #endregion
    }

    public static class SnMessageFormExtensions
    {
        #region Extension methods

        public static DialogResult ShowDialogEx(this SnMessageForm messageForm, object owner)
        {
            Form ownerForm;
            // The owner is resolved in this order: a Form itself, the Form containing a Control,
            // any other IWin32Window, and finally whatever SnWin.GuessOwner returns.
            IWin32Window ownerDialog = owner as Form ?? ((owner as Control)?.FindForm());
            if (ownerDialog == null)
            {
                ownerDialog = owner as IWin32Window ?? SnWin.GuessOwner();
            }

            if (ownerDialog == null)
            {
                // With no owner found, the dialog is centered on the screen instead of on a
                // parent.
                messageForm.StartPosition = FormStartPosition.CenterScreen;
            }

            try
            {
                if (ownerDialog is Form)
                {
                    ownerForm = ownerDialog as Form;

                    // A minimized owner is restored first, so the owning window is on screen while
                    // the modal dialog is up.
                    if (ownerForm.WindowState == FormWindowState.Minimized)
                    {
                        ownerForm.WindowState = FormWindowState.Normal;
                    }

                    if (ownerForm.InvokeRequired)
                    {
                        // When called from another thread, the dialog is shown through the owner's
                        // Invoke, so it runs on the thread that created the owner and this call
                        // blocks until it closes.
                        return (DialogResult)ownerForm.Invoke(new Func<DialogResult>(() => { return messageForm.ShowDialog(ownerForm); }));
                    }
                    else
                    {
                        return messageForm.ShowDialog(ownerForm);
                    }
                }
                else
                {
                    return messageForm.ShowDialog(ownerDialog);
                }
            }
            catch (Exception e)
            {
                // Any failure in the steps above is traced and the dialog is shown again without
                // an owner; an exception from that second attempt reaches the caller.
                SnTrace.WriteLine(e);
                return messageForm.ShowDialog(null);
            }
        }
        #endregion
    }
}
