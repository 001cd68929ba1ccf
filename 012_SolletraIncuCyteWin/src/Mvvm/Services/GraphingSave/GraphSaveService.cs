using Solletra.IncuCyte.Win.Models.GraphingSave;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Mvvm.Services.GraphingSave {

    /// <summary>
    /// IC client service for editing saved graphs.
    /// </summary>
    public class GraphSaveService : Client.Mvvm.Services.GraphingSave.IGraphSaveService {

        readonly IWin32Window _owner;

        /// <summary>
        /// Create new service whose dialogs are owned by the given window.
        /// </summary>
        public GraphSaveService(IWin32Window owner) {
            _owner = owner;

        }

        /// <summary>
        /// Gets IC user preferences for use by the saved graph service.
        /// </summary>
        public IncuCyteUserPreferences GetSavedGraphUserPreferences() {
            // A new preferences object is built on every call from the user preferences path and
            // upgrade settings.
            return new IncuCyteUserPreferences(
                    IncuCyteWinConstants.FilenamesAndPaths.User.UserPrefsPath,
                    IncuCyteWinConstants.FilenamesAndPaths.User.UserPrefsUpgradeSearchDir,
                    IncuCyteWinConstants.FilenamesAndPaths.User.UserPrefsUpgradeSearchDirFilter,
                    IncuCyteWinConstants.FilenamesAndPaths.User.UserPrefsUpgradeOldestPossibleVersion);
        }

        /// <summary>
        /// Opens a saved graph dialog to select a saved graph file.
        /// </summary>
        public string GetOpenFilePath(string path) {
            // Returns the file path from the dialog, which is the selected saved-graph file.
            return new GraphOpenDialog()
                .SetOwnerWindow(_owner)
                .SetMostRecentUsedPath(path)
                .Show()
                .FilePath;
        }

        /// <summary>
        /// Opens a save graph dialog to select the file to save a graph to.
        /// </summary>
        public string GetSaveFilePath(string path, bool isTimePlot, bool isHistogram, bool isDoseResponse) {
            // The three flags tell the dialog which kind of graph is being saved.
            return new GraphSaveDialog()
                .SetOwnerWindow(_owner)
                .SetMostRecentUsedPath(path)
                .SetIsTimePlot(isTimePlot)
                .SetIsHistogram(isHistogram)
                .SetIsDoseResponse(isDoseResponse)
                .Show()
                .FilePath;
        }
    }
}
