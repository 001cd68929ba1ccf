/*
 * Builds the basic analyzer preview metrics table, with one column per metric and one row per
 * analyzed channel. The constructor creates the metric descriptions from the preview's per-well
 * terminology setting, then InitGrid adds the columns, a phase row, and the color and overlap
 * rows, each group sorted by channel sort order. Each row starts from GetDefaultVals, is filled
 * only when that list matches the column count, and finds its cells by column name.
 * GetDefaultHiddenColumnNames reads the same descriptions, so the hidden names match columns that
 * AddColumns created.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Previews
{
    [DesignerCategory("Code")]
    public class BaPreviewMetricGridDataSource : AnalysisPreviewMetricGridDataSource
    {
        /// <summary>
        /// Source of every column name, including the hidden-column list, so cell lookups by name
        /// agree across methods.
        /// </summary>
        MetricDescriptionSet MetricDesc;

        /// <summary>
        /// Header of the first column, which holds each row's resolved channel name.
        /// </summary>
        const string ImageChannel = "Image Channel";

        public override JobType JobType => JobTypeCode.BasicAnalyzer.ToJobType();

        public BaPreviewMetricGridDataSource(BaAlysChannelTaskResultSet channelTaskResults, 
                                             PreviewResult result, 
                                             IProcDefObjectNameContext context)
        {
            // Must be set before InitGrid, because AddColumns and every row builder look up
            // columns through these names.
            MetricDesc = new MetricDescriptionSet(result.UsePerWellTerminology);
            InitGrid(channelTaskResults, result, context);
        }

        #region Init Grid
        private void InitGrid(BaAlysChannelTaskResultSet channelTaskResults, PreviewResult result, IProcDefObjectNameContext context)
        {
            // Columns must exist before any row is built, since rows place values with
            // Columns.IndexOf.
            AddColumns(MetricDesc);
            
            var stack = result.Stack;

            // A null phase result or a null phase image makes AddPhaseRow add no row.
            AddPhaseRow(stack.Images.PhaseSinglePlane(), channelTaskResults.Phase?.Metrics, MetricDesc, context);

            // Ordering by ChannelType.SortOrder fixes the display order of color rows regardless
            // of their order in All.
            foreach (var cResult in channelTaskResults.All.OfType<ColorAlysChannelTaskResult<IBasicColorObject, IBasicColorMetrics>>().OrderBy(x => x.ChannelType.SortOrder).ToArray())
            {
                var metrics = cResult.Metrics;

                // The mask image type leads to its source image type, which selects the raw image
                // from the stack.
                var maskType = (cResult.ChannelType as CoreColorAlysChannelType).GetBaColorMaskImageType();
                var imageType = maskType.GetSourceImageType();

                // FirstOrDefault gives null when the stack holds no image of that type, and
                // AddColorRow then adds no row.
                var img = stack.Images.Where(i => i.ImageType.Equals(imageType)).FirstOrDefault();
                AddColorRow(img, maskType, metrics, MetricDesc, context);
            }

            // Overlap rows are added after all color rows and are sorted the same way.
            foreach (var cResult in channelTaskResults.All.OfType<ColorAlysChannelTaskResult<IOverlapObject, IOverlapMetrics>>().OrderBy(x => x.ChannelType.SortOrder).ToArray())
            {
                var metrics = cResult.Metrics;

                var maskType = (cResult.ChannelType as OverlapChannelType).GetBaOverlapMaskImageType();
                var imageType = maskType.GetSourceImageType();

                var img = stack.Images.Where(i => i.ImageType.Equals(imageType)).FirstOrDefault();
                AddOverlapRow(img, maskType, metrics, MetricDesc, context);
            }
        }

        /// <summary>
        /// The order of the columns here sets the cell order of every row, and the number of
        /// columns depends on the mode.
        /// </summary>
        private void AddColumns(MetricDescriptionSet metricDesc)
        {
            Columns.Add(ImageChannel);

            Columns.Add(metricDesc.Confluence);
            Columns.Add(metricDesc.CountPrimary);
            Columns.Add(metricDesc.AvgArea);
            Columns.Add(metricDesc.TotalAreaPrimary);

            Columns.Add(metricDesc.AvgEccentricity);
            Columns.Add(metricDesc.AvgMeanIntensity);
            Columns.Add(metricDesc.AvgIntegratedIntensity);
            Columns.Add(metricDesc.TotalIntegratedIntensity);

            Columns.Add(metricDesc.Count_mmSq);

            // The scaled per-well columns exist only in this mode, so rows built in other modes
            // have fewer cells.
            if (metricDesc.Mode.IncludeScaledPerWellValue)
            {
                Columns.Add(metricDesc.CountSwellProjected);
                Columns.Add(metricDesc.TotalAreaSwellProjected);
            }
        }

        private void AddPhaseRow(IIncuCyteImage img, IPhaseMetrics p, MetricDescriptionSet metricDesc, IProcDefObjectNameContext context)
        {
            if (img == null || p == null)
                return;

            var row = NewRow();
            var vals = GetDefaultVals();
            // If the default list does not match the column count, no row is added for this
            // channel.
            if (vals.Count == Columns.Count)
            {
                vals[Columns.IndexOf(ImageChannel)] = JobImageTypeCode.BaPhaseMask.ToJobImageType().ResolveObjectNameWithProcDef(context);
                // Phase values are formatted here directly, while color and overlap rows get
                // strings from their mask type; the intensity and total-area cells keep their
                // defaults.
                vals[Columns.IndexOf(metricDesc.Confluence)] = p.Confluence_Percent.ToFormattedString();
                vals[Columns.IndexOf(metricDesc.CountPrimary)] = p.Count.ToFormattedString();
                vals[Columns.IndexOf(metricDesc.AvgArea)] = p.MeanArea.ToFormattedString();
                vals[Columns.IndexOf(metricDesc.AvgEccentricity)] = p.MeanEccentricity.ToFormattedString();

                // Count per mm² is written only when the image has Info and otherwise keeps its
                // default. For example, 150 objects over 1.5 mm² give 100.
                if (img.Info != null)
                {
                    var a = new ImageAreaMicronsSq(p.ProcessedArea);
                    var mmSq = a.ToArea_mmSq();
                    vals[Columns.IndexOf(metricDesc.Count_mmSq)] = (p.Count / mmSq.Value).ToFormattedString();
                }

                row.ItemArray = vals.ToArray();
                Rows.Add(row);
            }
        }

        private void AddColorRow(IIncuCyteImage img, BaCoreColorMaskImageType maskType, IBasicColorMetrics metrics, MetricDescriptionSet metricDesc, IProcDefObjectNameContext context)
        {
            if (img == null || metrics == null)
                return;

            // The mask type turns the raw metrics into display strings for the cells below.
            var mfmt = maskType.GetPreviewMetricsFormatted(metrics);
            var name = maskType.ResolveObjectNameWithProcDef(context);

            var row = NewRow();
            var vals = GetDefaultVals();
            if (vals.Count == Columns.Count)
            {
                vals[Columns.IndexOf(ImageChannel)] = name;
                vals[Columns.IndexOf(metricDesc.Confluence)] = mfmt.Confluence_Percent;
                vals[Columns.IndexOf(metricDesc.CountPrimary)] = mfmt.Count;
                vals[Columns.IndexOf(metricDesc.AvgArea)] = mfmt.MeanArea;
                vals[Columns.IndexOf(metricDesc.AvgEccentricity)] = mfmt.MeanEccentricity;
                vals[Columns.IndexOf(metricDesc.AvgMeanIntensity)] = mfmt.MeanIntensity;
                vals[Columns.IndexOf(metricDesc.AvgIntegratedIntensity)] = mfmt.MeanIntegratedIntensity;
                vals[Columns.IndexOf(metricDesc.TotalIntegratedIntensity)] = mfmt.TotalIntegratedIntensity_au;

                if (img.Info != null)
                {
                    var a = new ImageAreaMicronsSq(metrics.ProcessedArea_umSq);
                    var mmSq = a.ToArea_mmSq();
                    // Uses the raw Count and ProcessedArea_umSq, not the formatted strings, so the
                    // density is computed at full precision.
                    vals[Columns.IndexOf(metricDesc.Count_mmSq)] = (metrics.Count / mmSq.Value).ToFormattedString();
                }

                // The covered area is the confluence fraction times the processed area. For
                // example, 25% of 4,000,000 µm² gives 1,000,000 µm², in the units of
                // ProcessedArea_umSq.
                vals[Columns.IndexOf(metricDesc.TotalAreaPrimary)] = (metrics.Confluence_Percent / 100f * metrics.ProcessedArea_umSq).ToFormattedString();

                row.ItemArray = vals.ToArray();
                Rows.Add(row);
            }
        }

        private void AddOverlapRow(IIncuCyteImage img, BaOverlapMaskImageType maskType, IOverlapMetrics metrics, MetricDescriptionSet metricDesc, IProcDefObjectNameContext context)
        {
            if (img == null || metrics == null)
                return;

            // Fills the same cells as AddColorRow, but from overlap metrics and the overlap mask
            // type.
            var mfmt = maskType.GetPreviewMetricsFormatted(metrics);
            var name = maskType.ResolveObjectNameWithProcDef(context);

            var row = NewRow();
            var vals = GetDefaultVals();
            if (vals.Count == Columns.Count)
            {
                vals[Columns.IndexOf(ImageChannel)] = name;
                vals[Columns.IndexOf(metricDesc.Confluence)] = mfmt.Confluence_Percent;
                vals[Columns.IndexOf(metricDesc.CountPrimary)] = mfmt.Count;
                vals[Columns.IndexOf(metricDesc.AvgArea)] = mfmt.MeanArea;
                vals[Columns.IndexOf(metricDesc.AvgEccentricity)] = mfmt.MeanEccentricity;
                vals[Columns.IndexOf(metricDesc.AvgMeanIntensity)] = mfmt.MeanIntensity;
                vals[Columns.IndexOf(metricDesc.AvgIntegratedIntensity)] = mfmt.MeanIntegratedIntensity;
                vals[Columns.IndexOf(metricDesc.TotalIntegratedIntensity)] = mfmt.TotalIntegratedIntensity_au;

                if (img.Info != null)
                {
                    var a = new ImageAreaMicronsSq(metrics.ProcessedArea_umSq);
                    var mmSq = a.ToArea_mmSq();
                    vals[Columns.IndexOf(metricDesc.Count_mmSq)] = (metrics.Count / mmSq.Value).ToFormattedString();
                }

                // Same derivation as the color row: confluence percent / 100 times processed area.
                vals[Columns.IndexOf(metricDesc.TotalAreaPrimary)] = (metrics.Confluence_Percent / 100f * metrics.ProcessedArea_umSq).ToFormattedString();

                row.ItemArray = vals.ToArray();
                Rows.Add(row);
            }
        }
        #endregion

        /// <summary>
        /// Count per mm², total area and, in scaled per-well mode, the projected columns start
        /// hidden. They remain in the table and only their display is hidden by default.
        /// </summary>
        public override List<string> GetDefaultHiddenColumnNames()
        {
            var l = new List<string>()
            {
                MetricDesc.Count_mmSq,
            };
            l.Add(MetricDesc.TotalAreaPrimary);

            if (MetricDesc.Mode.IncludeScaledPerWellValue)
            {
                l.Add(MetricDesc.CountSwellProjected);
                l.Add(MetricDesc.TotalAreaSwellProjected);
            }
            return l;
        }
    }
}
