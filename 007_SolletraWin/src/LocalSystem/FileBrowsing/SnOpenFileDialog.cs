/*
 * Offers an OpenFileDialog that accepts only files that exist, handing the optional start name and
 * folder to the base class.
 */
using System.Windows.Forms;

namespace Solletra.Win.LocalSystem.FileBrowsing
{
    /// <summary>Chooses an existing file to open.</summary>
    public class SnOpenFileDialog : SnFileDialogBase
    {
        public SnOpenFileDialog(string fileName = null, string initialDirectory = null)
            : base(new OpenFileDialog { CheckFileExists = true }, fileName, initialDirectory)
        {
        }
    }
}
