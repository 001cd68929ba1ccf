/*
 * Sort order option: by row or by column.
 */
namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public enum SortBy
    {
        Row,
        Column
    }
}
