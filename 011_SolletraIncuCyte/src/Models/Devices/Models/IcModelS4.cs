/*
 * Model for a three-color standard build with the full-feature edition. It resolves its build type
 * and edition through their code extensions and asks for the cube name in the window title.
 */
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Editions;

namespace Solletra.IncuCyte.Models.Devices.Models
{
    /// <summary>
    ///     Specifies that the IncuCyte is a Standard 72x72, 3-color
    ///     cube with Full Featured Software product.
    /// </summary>
    public class IcModelS4 : IcModel
    {
        /// <summary>
        /// ShortName returns this value.
        /// </summary>
        public const string S4 = "SX5";

        public override int IndexNumber => 0;
        public override int DemoCubeID => 9;
        public override IcModelCode Code => IcModelCode.S4;
        public override BuildType BuildType => BuildTypeCode.Standard3Colors.ToBuildType();
        public override IcEdition Edition => IcEditionCode.FullFeatures.ToIcEdition();
        public override string FriendlyName => IncuCyteConstants.UiTerms.IcModels.IncuCyteS4;
        public override string ShortName => S4;
        public override bool IsInErrorState => false;
        public override bool SpatialCalTestTimeIncludesMiddleAndRearTray => !Edition.RestrictedToFrontTray;
        /// <summary>
        /// The other models here leave this at the IcModel default.
        /// </summary>
        public override bool ShowCubeNameInGuiWindowTitle => true;
    }
}
