/*
 * Identifies a plate map by ID and name, with an optional experiment ID.
 */
using Solletra.IncuCyte.Models.Domain.PlateMaps;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public class PlateMapDescriptor : PlateMapIDAndName, IPlateMapDescriptor
    {
        public int? ExperimentID { get; set; }
    }
}
