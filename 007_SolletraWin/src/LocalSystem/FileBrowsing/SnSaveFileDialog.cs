using System.Windows.Forms;

namespace Solletra.Win.LocalSystem.FileBrowsing
{
    /// <summary>Chooses the name of a file to save, asking before an existing file is replaced when OverwritePrompt is set.</summary>
    public class SnSaveFileDialog : SnFileDialogBase
    {
        private readonly SaveFileDialog _saveDialog;

        public SnSaveFileDialog(string fileName = null, string initialDirectory = null)
            : this(new SaveFileDialog(), fileName, initialDirectory)
        {
        }

        private SnSaveFileDialog(SaveFileDialog dialog, string fileName, string initialDirectory)
            : base(dialog, fileName, initialDirectory)
        {
            _saveDialog = dialog;
        }

        public bool OverwritePrompt { get => _saveDialog.OverwritePrompt; set => _saveDialog.OverwritePrompt = value; }
    }
}
