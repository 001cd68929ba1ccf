/*
 * A vessel label for a scan vessel. When the label text contains the metric label and a metric
 * with a type is available, it draws the metric's formatted mean and type name. Otherwise, for
 * metric or no-metric labels on a vessel with no saved metrics, it draws a red status message. Any
 * exception while drawing is traced and replaced by a red failure message. GetIsLabelEmpty applies
 * similar tests to decide whether the label has anything to show.
 */
using System;
using System.Linq;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Graphing;

namespace Solletra.IncuCyte.Models.Domain.Scans
{
    public class ScanVesselLabel : VesselLabel
    {

        public ScanVessel Vessel { get; set; }

        protected override Vessel GetVessel()
        {
            return Vessel;
        }

        public ITimePlotMetric Metric { get; set; }

        protected override void OnLabelInteractEnding(IVesselLabelInteraction interaction, Graphics g, float drawPosition)
        {
            base.OnLabelInteractEnding(interaction, g, drawPosition);

            try
            {
                // Either the Metric property or GetMetric may give null; both cases go to the
                // no-metrics branch below.
                Metric m = Metric != null ? Metric.GetMetric() : null;
                if (Value.Contains(Labels.MetricLabel) && m != null && m.MetricType != null)
                {
                    // The format string is built from m.FormatString. For example, "0.00" gives
                    // "{0:0.00}", so a mean of 3.14159 prints "3.14" under m.FormatProvider, and
                    // the label reads "3.14" followed by the type name.
                    string meanFormatted = string.Format(m.FormatProvider, "{0:" + m.FormatString + "}", m.GetMean());
                    string toDisplay = string.Format("{0} {1}", meanFormatted, m.MetricType.Name);
                    interaction.Do(g, toDisplay, Font, FontBrush, drawPosition, GetSize());
                }
                else
                    if (Value.Contains(Labels.MetricLabel) || Value.Contains(Labels.NoMetric))
                    {
                        // If the vessel has saved metrics, this branch draws nothing.
                        if (Vessel.HasNoMetricsSaved)
                        {
                            string noMetricTypeMessage = "";

                            // A vessel with no images shows the no-images message, whatever the
                            // processing state.
                            if (Vessel.HasNoImages)
                            {
                                noMetricTypeMessage = NO_IMAGES_ACQRD_STRING;
                            }
                            else if (Vessel.HasNoMetricsSaved)
                            {
                                noMetricTypeMessage = Vessel.ReasonablyStillProcessingMetrics ? PROCESSING_STRING : "";    // if vessel does have images, we still don't have vesselMetrics, we suppose it is still processing
                            }

                            // Drawn with RedBrush even when the message is the empty string.
                            interaction.Do(g, noMetricTypeMessage, Font, RedBrush, drawPosition, GetSize());
                        }
                    }
                
            }
            catch (Exception ex)
            {
                // Catches anything thrown in the try, including from GetMetric, GetMean or
                // formatting, so drawing the label never passes an exception to its caller.
                SnTrace.WriteLine(ex);
                interaction.Do(g, "Failed to get metric.", Font, RedBrush, drawPosition, GetSize());
            }
        }


        /// <summary>
        /// Returns false (not empty) when the metric text passes IsValidLabel, or when a metric or
        /// no-metric label belongs to a vessel with no metrics, since a message will show. It
        /// returns true otherwise, including when the vessel has metrics but none resolved.
        /// </summary>
        protected override bool GetIsLabelEmpty()
        {
            // GetMetric is called only when the label text contains the metric label.
            Metric m = Value.Contains(Labels.MetricLabel) && Metric != null ? Metric.GetMetric() : null;
            if (Value.Contains(Labels.MetricLabel) && m != null) // to eliminate the dead space created by showing metric when there is no metric
            {
                // Like the drawing path, a null metric falls through to the no-metrics check; this
                // appends Metric.Text rather than the metric type name.
                string meanFormatted = string.Format(m.FormatProvider, "{0:" + m.FormatString + "}", m.GetMean());
                string toDisplay = string.Format("{0} {1}", meanFormatted, Metric.Text).Trim();
                if (IsValidLabel(toDisplay))
                    return false;

            }
            else if(Value.Contains(Labels.MetricLabel) || Value.Contains(Labels.NoMetric))
            {
                // Uses Vessel.Metrics() rather than HasNoMetricsSaved, which the drawing path
                // checks, and calls it twice.
                if ((Vessel.Metrics() == null) || (!Vessel.Metrics().Any()))
                    return false;
            }
            return true;
        }
    }
}
