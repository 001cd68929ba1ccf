/*
 * Error-state model for a three-color standard build with invalid licensing. It pairs that build
 * type with the unlicensed edition and uses the same demo cube ID as IcModelS4. Spatial
 * calibration time is fixed to exclude the middle and rear trays.
 */
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Editions;

namespace Solletra.IncuCyte.Models.Devices.Models
{
    public class IcModelStandard3ColorLicensingInvalid : IcModel
    {
        public override int IndexNumber => 5;

        public override IcModelCode Code => IcModelCode.Standard3ColorLicensingInvalid;

        public override BuildType BuildType => BuildTypeCode.Standard3Colors.ToBuildType();

        public override int DemoCubeID => 9;

        public override IcEdition Edition => IcEditionCode.LicensingInvalid.ToIcEdition();

        public override string FriendlyName => IncuCyteConstants.UiTerms.IcModels.IncuCyteLicensingInvalid;

        public override bool IsInErrorState => true;

        public override bool SpatialCalTestTimeIncludesMiddleAndRearTray
        {
            get { return false; }
        }
    }
}
