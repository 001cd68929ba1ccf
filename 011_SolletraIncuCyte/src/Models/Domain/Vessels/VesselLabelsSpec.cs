/*
 * Mutable set of five show/hide switches for vessel label lines, convertible to and from the
 * Labels flag value. The Value getter ORs in one flag for each true switch, and the setter tests
 * each flag, so the two views stay in step.
 */
namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public class VesselLabelsSpec : IReadOnlyVesselLabelsSpec
    {
        public bool ShowCellType { get; set; }
        public bool ShowPassage { get; set; }
        public bool ShowMetric { get;  set; }
        public bool ShowName { get;  set; }
        public bool ShowMetricLabel { get; set; }

        public VesselLabelsSpec( bool showName,
                                 bool showCellType,
                                 bool showPassage,
                                 bool showMetric,
                                 bool showMetricLabel )
        {
            ShowCellType = showCellType;
            ShowPassage = showPassage;
            ShowMetric =  showMetric;
            ShowName = showName;
            ShowMetricLabel = showMetricLabel;
        }

        /// <summary>
        /// Only the five flags that have switches survive. Any other flags in value, such as the
        /// notification flags, are dropped, so Value may not read back what was set.
        /// </summary>
        public VesselLabelsSpec( Labels value )
        {
            Value = value;
        }

        public Labels Value
        {
            get
            {
                return (Labels.None |
                        (ShowCellType ? Labels.CellType : Labels.None) |
                        (ShowPassage ? Labels.Passage : Labels.None) |
                        (ShowMetric ? Labels.Metric : Labels.None) |
                        (ShowName ? Labels.Name : Labels.None) |
                        (ShowMetricLabel ? Labels.MetricLabel : Labels.None )
                );
            }
            set
            {
                // A flag counts as set only when all its bits are present.
                ShowCellType = ( value & Labels.CellType ) == Labels.CellType;
                ShowPassage = ( value & Labels.Passage ) == Labels.Passage;
                ShowMetric = ( value & Labels.Metric ) == Labels.Metric;
                ShowName = ( value & Labels.Name ) == Labels.Name;
                ShowMetricLabel = ( value & Labels.MetricLabel ) == Labels.MetricLabel;
            }
        }

        public override string ToString()
        {
            // Debug text that lists each switch as True or False.
            return string.Format("Name={0} CellType={1} Passage={2} Metric={3} MetricLabel ={4}", ShowName, ShowCellType, ShowPassage, ShowMetric, ShowMetricLabel );
        }
    }
}
