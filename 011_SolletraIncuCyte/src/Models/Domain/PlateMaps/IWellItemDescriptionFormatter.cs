/*
 * Produces a well item description string through one parameterless Format call.
 */
namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public interface IWellItemDescriptionFormatter
    {
        string Format();
    }
}
