using System;
using System.IO;
using System.Windows.Forms;

namespace Solletra.Win.LocalSystem.FileBrowsing
{
    /// <summary>
    /// A file dialog that starts at a given file name and folder (the folder of the file when
    /// none is given) and can copy the chosen name into a text control.
    /// </summary>
    public abstract class SnFileDialogBase : IDisposable
    {
        private readonly FileDialog _dialog;

        protected SnFileDialogBase(FileDialog dialog, string fileName, string initialDirectory)
        {
            _dialog = dialog;
            if (!string.IsNullOrEmpty(fileName))
            {
                _dialog.FileName = Path.GetFileName(fileName);
                if (string.IsNullOrEmpty(initialDirectory))
                    initialDirectory = Path.GetDirectoryName(fileName);
            }
            if (!string.IsNullOrEmpty(initialDirectory) && Directory.Exists(initialDirectory))
                _dialog.InitialDirectory = initialDirectory;
        }

        public string Filter { get => _dialog.Filter; set => _dialog.Filter = value; }
        public string Title { get => _dialog.Title; set => _dialog.Title = value; }
        public string FileName { get => _dialog.FileName; set => _dialog.FileName = value; }

        public DialogResult ShowDialog() => _dialog.ShowDialog();

        public DialogResult ShowDialog(IWin32Window owner) => _dialog.ShowDialog(owner);

        /// <summary>Puts the chosen file name into the control's text.</summary>
        public void PublishFileName(Control control) => control.Text = FileName;

        public void Dispose() => _dialog.Dispose();
    }
}
