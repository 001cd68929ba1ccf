/*
 * Lets a caller set whether a named main context menu item is available, returning a bool.
 */
namespace Solletra.IncuCyte.Client.Mvvm.Services.Common
{
    public interface IUpdateCustomGridWithDetailGrid
    {
        bool UpdateMainContextMenuItemAvailable(string name, bool available);
    }
}
