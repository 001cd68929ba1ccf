/*
 * Two concrete models for the Automation build type, both reporting the FullFeatures edition and
 * demo cube ID 1. They differ in code, index number, friendly name and error state. Only the first
 * supplies a ShortName and hides itself from the licensor.
 */
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Editions;

namespace Solletra.IncuCyte.Models.Devices.Models
{
    public class IcModelAutomation : IcModel
    {
        public const string Automation = "Automation";

        public override int IndexNumber => 3;
        public override IcModelCode Code => IcModelCode.Automation;
        public override int DemoCubeID => 1;
        public override BuildType BuildType => BuildTypeCode.Automation.ToBuildType();
        public override IcEdition Edition => IcEditionCode.FullFeatures.ToIcEdition();
        public override string FriendlyName => IncuCyteConstants.UiTerms.IcModels.IncuCyteAutomation;
        public override string ShortName => Automation;
        public override bool IsInErrorState => false;
        public override bool CanShownInLincensor => false;

        public override bool SpatialCalTestTimeIncludesMiddleAndRearTray => false;

    }

    /// <summary>
    /// Reports an error state, and with no ShortName override it keeps the base default of null.
    /// </summary>
    public class IcModelAutomationLicensingInvalid : IcModel
    {
        public override int IndexNumber => 6;
        public override IcModelCode Code => IcModelCode.AutomationLicensingInvalid;
        public override BuildType BuildType => BuildTypeCode.Automation.ToBuildType();
        public override IcEdition Edition => IcEditionCode.FullFeatures.ToIcEdition();
        public override int DemoCubeID => 1;
        public override string FriendlyName => IncuCyteConstants.UiTerms.IcModels.IncuCyteLicensingInvalid;
        public override bool IsInErrorState => true;
        public override bool SpatialCalTestTimeIncludesMiddleAndRearTray => false;
    }

}
