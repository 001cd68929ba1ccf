/*
 * Base tree node: text, group, and whether to remove a metric description's top/bottom suffix.
 */
namespace Solletra.IncuCyte.Models.Domain.UIs
{
    public interface ICustomTreeNodeBase
    {
        string Text { get; }
        CustomTreeGroup Group { get; }
        bool MustRemoveMetricDescriptionTopBottomSuffix { get; }
    }
}
