namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport.AsStored
{
    /// <summary>Scan times and areas of an as-stored export.</summary>
    public class SelectTimeAreaRangePageViewModel : ImageExportPageViewModel
    {
    }
}
