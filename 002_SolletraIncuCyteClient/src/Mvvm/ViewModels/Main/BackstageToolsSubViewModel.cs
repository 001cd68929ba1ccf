using System.IO;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Models.GraphingSave;
using Solletra.IncuCyte.Client.Mvvm.Services;
using Solletra.IncuCyte.Client.Mvvm.Services.GraphingSave;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.PlateMaps;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Main
{
    /// <summary>
    /// The backstage tools sub-menu: the plate map editor, opening a saved graph file, and the
    /// user preferences.
    /// </summary>
    public class BackstageToolsSubViewModel : IcViewModelBase
    {
        public virtual bool ShowOpenGraph { get; set; } = true;

        [ServiceProperty(false)]
        protected virtual IMainFormService MainFormService => this.GetRequiredService<IMainFormService>();

        [ServiceProperty(false)]
        protected virtual IPlateMapsService PlateMapsService => this.GetRequiredService<IPlateMapsService>();

        [ServiceProperty(false)]
        protected virtual IGraphSaveService GraphSaveService => this.GetRequiredService<IGraphSaveService>();

        [ServiceProperty(false)]
        protected virtual IGraphSaveMessageService GraphSaveMessageService => this.GetRequiredService<IGraphSaveMessageService>();

        /// <summary>
        /// Opens a stand-alone plate map editor, not tied to a vessel.
        /// </summary>
        public void OpenPlateMapEditor()
        {
            MainFormService.CloseBackstage();
            PlateMapsService.LaunchStandaloneEditor();
        }

        /// <summary>
        /// Asks for a saved graph file and opens it in its own window with the saved-graph user.
        /// </summary>
        public void OpenGraph()
        {
            var userPrefs = GraphSaveService.GetSavedGraphUserPreferences();
            string path = GraphSaveService.GetOpenFilePath(userPrefs.GraphingMostRecentUsedDirectory);
            if (string.IsNullOrEmpty(path))
                return;

            userPrefs.GraphingMostRecentUsedDirectory = Path.GetDirectoryName(path);

            MainFormService.CloseBackstage();
            new OpenGraphFile()
                .SetFilePath(path)
                .SetUserPrefs(userPrefs)
                .SetUser(new SavedGraphUser())
                .SetParentViewModel(this)
                .SetWindowingService(WindowingService)
                .SetMessageService(GraphSaveMessageService, ViewService.GetView())
                .Open();
        }

        public void OpenUserPreferences()
        {
            MainFormService.ShowUserPreferences();
        }
    }
}
