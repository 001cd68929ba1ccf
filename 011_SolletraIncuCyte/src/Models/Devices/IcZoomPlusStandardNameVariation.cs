/*
 * Supplies the prefix and leading digit that MakeName uses, so fragment 12 becomes ic50012.
 */
namespace Solletra.IncuCyte.Models.Devices
{
    public class IcZoomPlusStandardNameVariation : IncuCyteNameVariationBase
    {
        public override string Prefix
        {
            get
            {
                return "ic";
            }
        }

        public override int IdentifyingInitialNumber
        {
            get
            {
                return 5;
            }
        }
    }
}
