namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport.AsDisplayed
{
    /// <summary>The image sites to export, picked in a deep view.</summary>
    public class SelectImageSitePageViewModel : ImageExportPageViewModel
    {
        public override bool IsSkippedFor(bool isQuickExport, bool isAsDisplayed) => isQuickExport;
    }
}
