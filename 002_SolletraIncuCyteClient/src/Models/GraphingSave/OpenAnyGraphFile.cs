using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.Mvvm.Services;
using Solletra.Mvvm.ViewModels;

namespace Solletra.IncuCyte.Client.Models.GraphingSave
{
    /// <summary>
    /// Opens a saved graph file, whichever kind of graph it holds, in a graph window. A file
    /// opened with no session is opened for the saved-graph user.
    /// </summary>
    public static class OpenAnyGraphFile
    {
        /// <summary>
        /// Returns the graph's view model, or null when the file could not be opened (the message
        /// service has then told the user why).
        /// </summary>
        public static GraphViewModelBase Open(string filePath, IncuCyteUserPreferences userPrefs, User user,
            IWindowingService windowingService, IGraphSaveMessageService messageService,
            SnViewModelBase parentViewModel, object ownerWindow)
        {
            return new OpenGraphFile()
                .SetFilePath(filePath)
                .SetUserPrefs(userPrefs)
                .SetUser(user ?? new SavedGraphUser())
                .SetParentViewModel(parentViewModel)
                .SetWindowingService(windowingService)
                .SetMessageService(messageService, ownerWindow)
                .Open()
                .ViewModel;
        }
    }
}
