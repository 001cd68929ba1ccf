namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport.AsStored
{
    /// <summary>The stored image type of an as-stored export.</summary>
    public class SelectImageTypePageViewModel : ImageExportPageViewModel
    {
        public override bool IsSkippedFor(bool isQuickExport, bool isAsDisplayed) => isAsDisplayed;
    }
}
