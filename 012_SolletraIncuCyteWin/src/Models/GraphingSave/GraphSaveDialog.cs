using System;
using System.IO;
using System.Windows.Forms;
using Solletra.Win.LocalSystem.FileBrowsing;

namespace Solletra.IncuCyte.Win.Models.GraphingSave
{
	/// <summary>
	/// Provides the ability to create a Save dialog.
	/// </summary>
	public class GraphSaveDialog
    {
        //fields

        private string _filePath;
        private IWin32Window _owner;
        private string _mostRecentUsedPath;
        private bool _isTimePlot;
        private bool _isHistogram;
        private bool _isDoseResponse;

        //methods

        /// <summary>
        /// Opens the dialog for use and initializes its contents.
        /// </summary>
        public GraphSaveDialog Show()
        {
            // Clearing the path first means a cancelled dialog leaves FilePath null rather than
            // the previous choice.
            _filePath = null;

            string initialDirectory = "";

            if (!string.IsNullOrEmpty(_mostRecentUsedPath) && Directory.Exists(_mostRecentUsedPath))
            {
                initialDirectory = _mostRecentUsedPath;
            }
            else
            {
                initialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            }

            string filter = null;

			// The flags are checked in this order, so if several are set the time plot wins, then
			// the histogram.
			if (_isTimePlot)
			{
				filter = "TimePlot Graph (*.ict)|*.ict" +
				"|All Files (*.*)|*.*";
			}
			else if (_isHistogram)
			{
				filter = "Histogram Graph (*.ich)|*.ich" +
				"|All Files (*.*)|*.*";
			}
			else if (_isDoseResponse)
			{
                // If no flag is set, the filter stays null and the dialog gets no graph-specific
                // extension.
                filter = "Concentration Response Graph (*.iccr)|*.iccr" +
                "|All Files (*.*)|*.*";
            }

			using (SnSaveFileDialog dialog = new SnSaveFileDialog(initialDirectory: initialDirectory))
			{
				dialog.Filter = filter;

				if (dialog.ShowDialog(_owner) == DialogResult.OK)
				{
					_filePath = dialog.FileName;
				}
			}

            // Returns this so calls can be chained; FilePath is null unless the user pressed OK.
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
		public GraphSaveDialog SetOwnerWindow(IWin32Window owner)
		{
			_owner = owner;

			return this;
		}

		/// <summary>
		/// The most-recently used path.
		/// </summary>
		public GraphSaveDialog SetMostRecentUsedPath(string path)
		{
			_mostRecentUsedPath = path;

			return this;
		}

		/// <summary>
		/// Chart frame is TimePlot.
		/// </summary>
		public GraphSaveDialog SetIsTimePlot(bool isTimePlot)
		{
			_isTimePlot = isTimePlot;
			
			return this;
		}
		/// <summary>
		/// Chart frame is Histogram.
		/// </summary>
		public GraphSaveDialog SetIsHistogram(bool isHistogram)
		{
			_isHistogram = isHistogram;

			return this;
		}
		/// <summary>
		/// Chart frame is Concentration response.
		/// </summary>
		public GraphSaveDialog SetIsDoseResponse(bool isDoseResponse)
		{
			_isDoseResponse = isDoseResponse;

			return this;
		}
	}
}
