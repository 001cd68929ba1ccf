using System;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Common
{
    /// <summary>
    /// A one-field dialog that edits a text value. Save accepts a non-blank, changed value that
    /// DataValidation (when set) allows, and closes the dialog with OK; closing otherwise asks
    /// before an edit is dropped.
    /// </summary>
    public class TextEditViewModel : IcViewModelBase, IDialogViewModel
    {
        public virtual string LabelText { get; set; }

        public virtual string ButtonText { get; set; }

        public virtual string EditValue { get; set; }

        public virtual int? MaxLength { get; set; }

        public virtual bool? ButtonAutoSize { get; set; }

        [BindableProperty(false)]
        public string OriginalValue { get; set; }

        /// <summary>
        /// Checks the new value before it is accepted; it tells the user why when it refuses.
        /// </summary>
        [BindableProperty(false)]
        public Func<string, bool> DataValidation { get; set; }

        [BindableProperty(false)]
        public bool ForceClose { get; private set; }

        public MessageResult Result { get; private set; } = MessageResult.Cancel;

        public bool CanSave()
        {
            return !string.IsNullOrWhiteSpace(EditValue) && EditValue != OriginalValue;
        }

        public void Save()
        {
            if (!CanSave() || (DataValidation != null && !DataValidation(EditValue)))
                return;
            Result = MessageResult.OK;
            ForceClose = true;
            WindowingService.Close(UniqueId);
        }

        /// <summary>
        /// True when the dialog may close: nothing was changed, or the user agrees to drop the edit.
        /// </summary>
        [Command(false)]
        public bool ConfirmClose()
        {
            if ((EditValue ?? string.Empty) == (OriginalValue ?? string.Empty))
                return true;
            return GeneralMessageService.AreYouSure(ViewService.GetView(), "Close without saving the change?", LabelText);
        }
    }
}
