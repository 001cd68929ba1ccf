/*
 * Wraps a FolderBrowserDialog. The caller sets Title, shows the dialog, then reads DirectoryName
 * or copies it into a control. Dispose releases the dialog, so the wrapper belongs in a using
 * block.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Solletra.Win.LocalSystem.FolderBrowsing
{
    /// <summary>
    /// Chooses a folder, starting at the given folder when it exists; DirectoryName is the
    /// chosen folder.
    /// </summary>
    public class SnFolderBrowser : IDisposable
    {
        private readonly FolderBrowserDialog _dialog = new FolderBrowserDialog();

        public SnFolderBrowser(string startFolder = null, bool showNewFolderButton = true)
        {
            // A start folder that is missing or does not exist is ignored, and the dialog opens at
            // its own default.
            if (!string.IsNullOrEmpty(startFolder) && Directory.Exists(startFolder))
                _dialog.SelectedPath = startFolder;
            _dialog.ShowNewFolderButton = showNewFolderButton;
        }

        public SnFolderBrowser(bool showNewFolderButton) : this(null, showNewFolderButton)
        {
        }

        public string Title { get => _dialog.Description; set => _dialog.Description = value; }

        /// <summary>
        /// This reads the dialog's SelectedPath at the time of the call. It is the chosen folder
        /// only after ShowDialog has returned OK.
        /// </summary>
        public string DirectoryName => _dialog.SelectedPath;

        /// <summary>
        /// This overwrites the control's Text with the current DirectoryName. Call it only after a
        /// successful ShowDialog.
        /// </summary>
        public void PublishDirectoryName(System.Windows.Forms.Control control) => control.Text = DirectoryName;

        public DialogResult ShowDialog() => _dialog.ShowDialog();

        public DialogResult ShowDialog(IWin32Window owner) => _dialog.ShowDialog(owner);

        public void Dispose() => _dialog.Dispose();
    }
}
