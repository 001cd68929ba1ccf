/*
 * Model for a two-color standard build with the full-feature edition. It resolves its build type
 * and edition through their code extensions and takes its display names from constants.
 */
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Editions;

namespace Solletra.IncuCyte.Models.Devices.Models
{
    /// <summary>
    ///     Specifies that the IncuCyte is Standard 2-color with Full Features.
    /// </summary>
    public class IcModelS3 : IcModel
    {
        public const string S3 = "S3";
        public override int IndexNumber => 1;
        public override IcModelCode Code => IcModelCode.S3;
        public override int DemoCubeID => 1;
        public override BuildType BuildType => BuildTypeCode.Standard2Colors.ToBuildType();
        public override IcEdition Edition => IcEditionCode.FullFeatures.ToIcEdition();
        public override string FriendlyName => IncuCyteConstants.UiTerms.IcModels.IncuCyteS3;
        public override string ShortName => S3;
        public override bool IsInErrorState => false;
        /// <summary>
        /// Derived from the edition: full features is not restricted to the front tray, so this
        /// evaluates to true.
        /// </summary>
        public override bool SpatialCalTestTimeIncludesMiddleAndRearTray => !Edition.RestrictedToFrontTray;
    }
}
