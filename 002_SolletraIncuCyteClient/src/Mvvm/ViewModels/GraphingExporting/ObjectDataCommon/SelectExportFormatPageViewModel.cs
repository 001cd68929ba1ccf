using System.Collections.Generic;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.Services.Exports;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.ObjectDataCommon
{
    /// <summary>
    /// The object data export's page where the user picks the file format, the target folder and
    /// the file name prefix; the choices are kept on the wizard's manager.
    /// </summary>
    public class SelectExportFormatPageViewModel : WizardPageViewModel
    {
        [BindableProperty(false)]
        public SubPopExportWizardManagerViewModel Manager => Wizard?.Manager as SubPopExportWizardManagerViewModel;

        [BindableProperty(false)]
        public IEnumerable<ObjectDataExportType> ExportTypes => ObjectDataExportType.All;

        /// <summary>The folder box's prompt, shown while no folder is chosen.</summary>
        public virtual string InitialBrowseFolderUserDirectiveText { get; set; }
    }
}
