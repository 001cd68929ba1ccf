/*
 * Device build types. Uninitialized is 0, and the two standard builds differ only by color count
 * (2 or 3).
 */
namespace Solletra.IncuCyte.Models.Devices.BuildTypes
{
    public enum BuildTypeCode
    {
        Uninitialized = 0,
        Standard2Colors = 1,
        Automation = 2,
        Standard3Colors = 3
    }
}
