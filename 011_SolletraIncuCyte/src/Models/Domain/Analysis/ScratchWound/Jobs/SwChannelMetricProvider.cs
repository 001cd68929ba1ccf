/*
 * Provides the scratch wound metric providers. An abstract base narrows the inherited Job and
 * ProcDef to their scratch wound types, and a color-channel provider builds on it. The color
 * provider turns per-image wound and total counts, areas and percentages into time-plot metrics.
 * Each metric wraps a private getter that reads one member of ISwColorMetrics through the
 * inherited GetMetric. It reports no histogram metrics.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs
{
    /// <summary>
    /// Base for scratch wound channel providers: it adds no state, only typed views of what the
    /// generic ChannelMetricProvider already holds.
    /// </summary>
    public abstract class SwChannelMetricProvider<TObject, TMetrics> : ChannelMetricProvider<TObject, TMetrics>
        where TObject : IAlysObject
        where TMetrics : IChannelMetrics
    {
        /// <summary>
        /// Arguments go to the base in the order job, proc def, preferences, channel type;
        /// subclasses may take them in a different order.
        /// </summary>
        public SwChannelMetricProvider(SwJob j, SwProcDef pd, IncuCyteUserPreferences prefs, AlysChannelType act)
            : base(j, pd, prefs, act)
        {
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        public SwJob Job
        {
            // The cast holds as long as base.Job is still the SwJob passed to the constructor.
            get { return (SwJob)base.Job; }
        }

        public SwProcDef ProcDef
        {
            // Same pattern as Job: the SwProcDef given to the constructor is returned through the
            // base property.
            get { return (SwProcDef)base.ProcDef; }
        }
    }

    /// <summary>
    /// Color-channel provider whose metrics are ISwColorMetrics values for IBasicColorObject
    /// results.
    /// </summary>
    public class SwColorMetricProvider : SwChannelMetricProvider<IBasicColorObject, ISwColorMetrics>
    {
        /// <summary>
        /// The channel type comes first here but is passed last to the base constructor.
        /// </summary>
        public SwColorMetricProvider(CoreColorAlysChannelType act, SwJob j, SwProcDef pd, IncuCyteUserPreferences prefs)
            : base(j, pd, prefs, act)
        {
        }

        /// <summary>
        /// Each getter passes the inherited GetMetric a selector for one ISwColorMetrics member,
        /// keyed by image stack identifier i. The getters are handed as delegates to the time-plot
        /// metrics built below.
        /// </summary>
        private float GetWoundCount(IScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.WoundCount);
        }

        private float GetTotalCount(IScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.TotalCount);
        }

        private float GetWoundConfluence(IScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.WoundConfluence);
        }

        private float GetWoundCellsArea_umSq(IScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.WoundCellsArea_umSq);
        }

        private float GetTotalCellsArea_umSq(IScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.TotalCellsArea_umSq);
        }

        private float GetWoundCountPercentage(IScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.WoundCountPercentage);
        }

        private float GetWoundCellsAreaPercentage(IScanVesselImageStackIdentifier i)
        {
            return GetMetric(i, m => m.WoundCellsAreaPercentage);
        }

        /// <summary>
        /// Lazy iterator: nothing, not even the group, is created until enumeration starts, and the
        /// yield order sets the order of the seven metrics. Counts use the "F0" format and all
        /// other values use "F1", so a count of 12 shows as "12" and a confluence of 37.46 as
        /// "37.5".
        /// </summary>
        public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime)
        {
            // A single tree group titled with ChannelTitle is shared by all seven metrics so they
            // appear together, while each metric name uses ChannelDescription.
            var colorMetricGroup = CreateMetricTreeGroup(ChannelTitle, false);
            //These should be per image, not averages per fluor structure.

            yield return new DelegateJobTimePlotMetric("{0} Wound Count (Per Image)".FormatSafe(ChannelDescription), null, NumberFormatProvider, "F0", Job, scanDateTime, null, UserPrefs, GetWoundCount, colorMetricGroup, true, null, true);
            yield return new DelegateJobTimePlotMetric("{0} Total Count (Per Image)".FormatSafe(ChannelDescription), null, NumberFormatProvider, "F0", Job, scanDateTime, null, UserPrefs, GetTotalCount, colorMetricGroup, true, null, true);

            yield return new DelegateJobTimePlotMetric("{0} Wound Confluence (%)".FormatSafe(ChannelDescription), null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, GetWoundConfluence, colorMetricGroup, true, null, true);

            yield return new DelegateJobTimePlotMetric("{0} Wound Cells Area (µm²)".FormatSafe(ChannelDescription), null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, GetWoundCellsArea_umSq, colorMetricGroup, true, null, true);
            yield return new DelegateJobTimePlotMetric("{0} Total Cells Area (µm²)".FormatSafe(ChannelDescription), null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, GetTotalCellsArea_umSq, colorMetricGroup, true, null, true);

            // The two percentage metrics compare the count or area inside the wound against the
            // channel's totals.
            yield return new DelegateJobTimePlotMetric("Percentage of {0} Count within the wound (%)".FormatSafe(ChannelDescription), null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, GetWoundCountPercentage, colorMetricGroup, true, null, true);
            yield return new DelegateJobTimePlotMetric("Percentage of {0} Area within the wound (%)".FormatSafe(ChannelDescription), null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, GetWoundCellsAreaPercentage, colorMetricGroup, true, null, true);
        }

        public override IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            // Enumerating this yields an empty sequence rather than null.
            yield break; //No SW Color Metrics
        }
    }
}
