/*
 * Unlicensed edition. It inherits every limited-feature rule and text, and changes only its code
 * and name and turns off the offer to set the active objective.
 */
namespace Solletra.IncuCyte.Models.Devices.Editions
{
    public class IcEditionLicensingInvalid : IcEditionLimitedFeatures
    {
        public override IcEditionCode Code
        {
            get { return IcEditionCode.LicensingInvalid; }
        }

        public override string FriendlyName
        {
            get { return "Unlicensed"; }
        }

        public override bool OffersSetActiveObjective
        {
            get { return false; }
        }
    }
}
