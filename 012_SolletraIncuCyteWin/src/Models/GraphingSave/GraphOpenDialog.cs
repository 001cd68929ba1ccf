using System;
using System.IO;
using System.Windows.Forms;
using Solletra.Win.LocalSystem.FileBrowsing;

namespace Solletra.IncuCyte.Win.Models.GraphingSave
{
	/// <summary>
	/// Provides the ability to create an Open dialog.
	/// </summary>
	public class GraphOpenDialog
    {
        //fields

        private string _filePath;
        private IWin32Window _owner;
        private string _mostRecentUsedPath;

        //methods

        /// <summary>
        /// Opens the dialog for use and initializes its contents.
        /// </summary>
        public GraphOpenDialog Show()
        {
            // Clearing the path first means a cancelled dialog leaves FilePath null rather than
            // the previous choice.
            _filePath = null;

            string initialDirectory = "";

            // A remembered folder that no longer exists falls back to the desktop rather than
            // opening the dialog somewhere invalid.
            if (!string.IsNullOrEmpty(_mostRecentUsedPath) && Directory.Exists(_mostRecentUsedPath))
            {
                initialDirectory = _mostRecentUsedPath;
            }
            else
            {
                initialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            }

			using (SnOpenFileDialog dialog = new SnOpenFileDialog(initialDirectory: initialDirectory))
			{
				// The first filter entry combines all three graph extensions so any graph file can
				// be picked without switching filters.
				dialog.Filter = "All Graph Files (*.ict, *.ich, *.iccr)|*.ict;*.ich;*.iccr" +
					"|TimePlot Graph (*.ict)|*.ict" +
					"|Histogram Graph (*.ich)|*.ich" +
                    "|Concentration Response Graph (*.iccr)|*.iccr" +
                    "|All Files (*.*)|*.*";

                if (dialog.ShowDialog(_owner) == DialogResult.OK)
                {
                    _filePath = dialog.FileName;
                }
            }

            // Returns this so calls can be chained, for example
            // SetOwnerWindow(...).Show().FilePath.
            return this;
        }

        /// <summary>
        /// Gets the selected file's path.
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
        }

        /// <summary>
        /// Sets the dialog's owner.
        /// </summary>
        /// <param name="owner">The owner window.</param>
        public GraphOpenDialog SetOwnerWindow(IWin32Window owner)
        {
            _owner = owner;

            return this;
        }

        /// <summary>
        /// The most-recently used path.
        /// </summary>
        public GraphOpenDialog SetMostRecentUsedPath(string path)
        {
            _mostRecentUsedPath = path;
            
            return this;
        }
    }
}
