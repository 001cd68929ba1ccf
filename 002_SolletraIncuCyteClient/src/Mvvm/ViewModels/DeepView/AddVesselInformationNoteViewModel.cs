using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.DeepView
{
    /// <summary>
    /// The dialog that adds a note to a vessel's notes, shown beside the notes so far. Save accepts
    /// a non-blank note and closes with OK; closing otherwise asks before a typed note is dropped.
    /// </summary>
    public class AddVesselInformationNoteViewModel : IcViewModelBase, IDialogViewModel
    {
        public virtual string NewNote { get; set; }

        public virtual string OriginalNotes { get; set; }

        [BindableProperty(false)]
        public bool ForceClose { get; private set; }

        public MessageResult Result { get; private set; } = MessageResult.Cancel;

        public bool CanSave() => !string.IsNullOrWhiteSpace(NewNote);

        public void Save()
        {
            if (!CanSave())
                return;
            Result = MessageResult.OK;
            ForceClose = true;
            WindowingService.Close(UniqueId);
        }

        [Command(false)]
        public bool ConfirmClose()
        {
            return string.IsNullOrWhiteSpace(NewNote)
                || GeneralMessageService.AreYouSure(ViewService.GetView(), "Close without adding the note?", "Add Note");
        }
    }
}
