/*
 * Single-method contract for anything that accepts a WellItem to add.
 */
namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public interface IAddWellItem
    {
        void Add(WellItem wi);
    }
}
