/*
 * Read-only label options: a show flag for each label field and the combined Labels flag value.
 */
namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public interface IReadOnlyVesselLabelsSpec
    {
        bool ShowName { get; }
        bool ShowCellType { get; }
        bool ShowPassage { get; }
        bool ShowMetric { get; }
        bool ShowMetricLabel { get; }
        Labels Value { get; }
    }
}
