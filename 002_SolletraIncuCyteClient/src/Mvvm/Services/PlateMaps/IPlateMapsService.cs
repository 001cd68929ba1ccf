using Solletra.IncuCyte.Client.Models.PlateMaps;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Mvvm.Services.PlateMaps
{
    /// <summary>
    /// Views, designs, imports, exports and removes a vessel's plate map; the create, edit,
    /// import and remove calls answer whether the map changed.
    /// </summary>
    public interface IPlateMapsService
    {
        void ViewReadOnlyPlateMap(PlateMap plateMap, string title);

        bool CreatePlateMap(IPlateMapServices plateMapServices, Vessel vessel);

        bool EditPlateMap(IPlateMapServices plateMapServices, Vessel vessel);

        bool ImportPlateMap(IPlateMapServices plateMapServices, Vessel vessel);

        void ExportPlateMap(IPlateMapServices plateMapServices, Vessel vessel);

        bool RemovePlateMap(IPlateMapServices plateMapServices, Vessel vessel);

        IPlateMapGrid CreatePlateMapGrid(int columns, int rows);

        void LaunchStandaloneEditor();
    }
}
