/*
 * Plate map ID and name, plus an experiment ID that may be null.
 */
namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public interface IPlateMapDescriptor : IPlateMapIDAndName
    {
        int? ExperimentID { get; }
    }
}
