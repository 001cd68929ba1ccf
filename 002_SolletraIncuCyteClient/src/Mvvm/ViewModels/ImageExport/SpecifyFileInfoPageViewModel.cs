using DevExpress.Mvvm;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport
{
    /// <summary>Last page: target folder, file name prefix and file format.</summary>
    public class SpecifyFileInfoPageViewModel : ImageExportPageViewModel
    {
        /// <summary>The folder box's text while no folder is chosen.</summary>
        public virtual string InitialBrowseFolderUserDirectiveText { get; set; }

        /// <summary>
        /// The page sets the file description only once folder, prefix and format are valid; the
        /// folder box never reads empty, so a folder still at its directive text is none chosen.
        /// </summary>
        public override bool Validate()
        {
            var info = Manager?.ExportContext.SequenceExportFileInfo;
            if (info?.Exporter != null && info.Directory == InitialBrowseFolderUserDirectiveText)
            {
                this.GetService<IImageExportMessageService>()?.SelectTargetFolder(ViewService.GetView());
                return false;
            }
            return base.Validate() && info?.Exporter != null;
        }
    }
}
