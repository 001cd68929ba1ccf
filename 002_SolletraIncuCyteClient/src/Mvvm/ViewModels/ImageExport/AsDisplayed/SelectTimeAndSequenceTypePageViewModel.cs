namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport.AsDisplayed
{
    /// <summary>The scan times to export, and movie or image set.</summary>
    public class SelectTimeAndSequenceTypePageViewModel : ImageExportPageViewModel
    {
        public override bool IsSkippedFor(bool isQuickExport, bool isAsDisplayed) => isQuickExport;
    }
}
