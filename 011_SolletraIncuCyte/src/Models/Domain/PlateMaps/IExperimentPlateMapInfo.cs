/*
 * Settable experiment link to an optional plate map ID and hash.
 */
namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public interface IExperimentPlateMapInfo
    {
        int ExperimentID { get; set; }
        int? MapID { get; set; }
        string MapHash { get; set; }
    }
}
