/*
 * Swell kinds: sector or well, with codes starting at one.
 */
namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
    public enum SwellTypeCode
    {
          Sector = 0x01
        , Well   = 0x02
    }
}
