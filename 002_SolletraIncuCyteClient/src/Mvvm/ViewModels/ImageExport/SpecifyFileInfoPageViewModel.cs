namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport
{
    /// <summary>Last page: target folder, file name prefix and file format.</summary>
    public class SpecifyFileInfoPageViewModel : ImageExportPageViewModel
    {
        /// <summary>The folder box's text while no folder is chosen.</summary>
        public virtual string InitialBrowseFolderUserDirectiveText { get; set; }

        /// <summary>The page sets the file description only once folder, prefix and format are valid.</summary>
        public override bool Validate() => base.Validate() && Manager?.ExportContext.SequenceExportFileInfo?.Exporter != null;
    }
}
