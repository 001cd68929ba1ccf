/*
 * Error-state model for a two-color standard build with invalid licensing. It pairs that build
 * type with the unlicensed edition, which keeps the limited-feature rules. Spatial calibration
 * time is fixed to exclude the middle and rear trays instead of being read from the edition.
 */
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Editions;

namespace Solletra.IncuCyte.Models.Devices.Models
{
    public class IcModelStandard2ColorLicensingInvalid : IcModel
    {
        public override int IndexNumber => 4;

        public override IcModelCode Code => IcModelCode.Standard2ColorLicensingInvalid;

        public override int DemoCubeID => 1;

        public override BuildType BuildType => BuildTypeCode.Standard2Colors.ToBuildType();

        public override IcEdition Edition => IcEditionCode.LicensingInvalid.ToIcEdition();

        public override string FriendlyName => IncuCyteConstants.UiTerms.IcModels.IncuCyteLicensingInvalid;

        public override bool IsInErrorState => true;

        public override bool SpatialCalTestTimeIncludesMiddleAndRearTray
        {
            get { return false; }
        }
    }
}
