using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Editions;

namespace Solletra.IncuCyte.Models.Devices.Models
{
    /// <summary>
    ///     Specifies a Standard IncuCyte with limited software.
    ///     SX1 is actually built using a licensed S3 product but
    ///     is reflective of how SX1 (Single-Drawer) was initially built.
    /// </summary>
    public class IcModelSx1 : IcModel
    {
        /// <summary>
        /// ShortName for the limited-features two-color model.
        /// </summary>
        public const string SX1 = "SX1";

        public override int IndexNumber => 2;
        public override IcModelCode Code => IcModelCode.Sx1;
        public override int DemoCubeID => 1;
        public override BuildType BuildType => BuildTypeCode.Standard2Colors.ToBuildType();
        public override IcEdition Edition => IcEditionCode.LimitedFeatures.ToIcEdition();
        public override string FriendlyName => IncuCyteConstants.UiTerms.IcModels.IncuCyteSX1;
        public override string ShortName => SX1;
        public override bool IsInErrorState => false;
        /// <summary>
        /// The limited edition is restricted to the front tray, so this evaluates to false and
        /// spatial calibration time excludes the middle and rear trays.
        /// </summary>
        public override bool SpatialCalTestTimeIncludesMiddleAndRearTray => !Edition.RestrictedToFrontTray;
    }
}
