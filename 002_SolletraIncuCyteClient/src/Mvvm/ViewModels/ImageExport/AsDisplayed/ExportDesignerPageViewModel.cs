namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport.AsDisplayed
{
    /// <summary>Crop, scale, quality and frame rate of an as-displayed export.</summary>
    public class ExportDesignerPageViewModel : ImageExportPageViewModel
    {
        /// <summary>The designer fits the output into the export size limits.</summary>
        public virtual bool DoAutoScaling { get; set; } = true;

        public override bool IsSkippedFor(bool isQuickExport, bool isAsDisplayed) => !isAsDisplayed;
    }
}
