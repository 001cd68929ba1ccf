/*
 * Shows a folder picker that opens at the last used path and, when the user confirms, exposes the
 * chosen folder through ResultPath; the dialog is disposed once it closes.
 */
using Solletra.Mvvm.Services;
using Solletra.Win.LocalSystem.FolderBrowsing;
using System.Windows.Forms;

namespace Solletra.Win.Mvvm.Services
{
    public class SnFolderBrowserService : ISnFolderBrowserService
    {
        #region Public Properties

        public string ResultPath { get; set; }

        #endregion

        #region Public Methods

        public bool ShowDialog(object owner, string lastPath)
        {
            using (SnFolderBrowser folderBrowserDialog = new SnFolderBrowser(lastPath, true))
            {
                if (folderBrowserDialog.ShowDialog(owner as Form) == DialogResult.OK)
                {
                    // ResultPath changes only on OK; after a cancel it keeps whatever an earlier
                    // call stored.
                    ResultPath = folderBrowserDialog.DirectoryName;
                    return true;
                }
            }

            return false;
        }

        #endregion
    }
}
