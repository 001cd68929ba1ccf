using Solletra.IncuCyte.Models.Domain.PlateMaps;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Scheduling
{
    /// <summary>
    /// The scheduled vessel panel: redraws the plate map and follows a new vessel selection.
    /// </summary>
    public interface IScheduleVesselService
    {
        void UpdatePlateMap(PlateMap map);
        void OnVesselSelectionChanged();
    }
}
