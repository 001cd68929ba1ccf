/*
 * Public drawer states; jammed, verifying and resetting drawers become Unknown.
 */
namespace Solletra.IncuCyte.AutomationApi
{
    public enum DrawerStateCode
    {
        Unknown,
        Open,
        Closed,
        Opening,
        Closing
    }
}
