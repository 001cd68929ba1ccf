/*
 * Rebuilds an IcModel from stored build type and edition IDs. Each ID is validated into its code,
 * the pair is mapped to a model code, and the cached model for that code is returned. An invalid
 * ID throws from its conversion before any lookup.
 */
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Editions;

namespace Solletra.IncuCyte.Models.Devices.Models
{
    /// <summary>
    /// Serializable state of <see cref="IcModel"/>.
    /// </summary>
    public class IcModelState
    {
        public int BuildTypeID;
        public int EditionID;

        public IcModel ToIcModel()
        {
            var buildTypeCode = BuildTypeID.ToBuildTypeCode();
            var editionCode = EditionID.ToIcEditionCode();
            var iccode = IcModel.ToIcModelCode(buildTypeCode, editionCode);
            return iccode.ToIcModel();
        }
    }
}
