/*
 * Builds the one-row metric table shown for an SSA analysis preview. The constructor sets the
 * columns from SsaMetricDescriptionSet captions. It takes the single color image and the first
 * mask image type from the preview stack. It then adds one row of formatted ISsaMetrics values,
 * labelled with the mask's object name. The description set is kept so that
 * GetDefaultHiddenColumnNames returns captions matching the columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Metrics.Descriptions;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Previews
{
    [DesignerCategory("Code")]
    public class SsaPreviewMetricGridDataSource : AnalysisPreviewMetricGridDataSource
    {
        /// <summary>
        /// Created in the constructor before any column is added; its captions serve both as column
        /// names and as lookup keys for the row cells.
        /// </summary>
        private SsaMetricDescriptionSet MetricDesc;
        private const string ImageChannel = "Image Channel";

        public SsaPreviewMetricGridDataSource(ISsaMetrics color, PreviewResult result, IProcDefObjectNameContext context)
        {
            MetricDesc = new SsaMetricDescriptionSet(result.UsePerWellTerminology);

            AddColumns(MetricDesc);

            var colorImages = result.Stack.Images.Where(x => x.ImageType.IsColor);
            // If the stack holds no color image, First below throws InvalidOperationException.
            SnAssert.IsTrue(colorImages.Count() == 1);
            // Null when the stack has no mask image or its type is not a JobImageType; the row
            // label then falls back as shown below.
            var maskImageType = result.Stack.Images.Where(r => r.ImageType.IsMask).FirstOrDefault()?.ImageType as JobImageType;

            AddColorRow((ColorImage) colorImages.First(), maskImageType, color, MetricDesc, context);
        }

        private void AddColumns(SsaMetricDescriptionSet metricDesc)
        {
            Columns.Add(ImageChannel);
            Columns.Add(metricDesc.CountPrimary);
            Columns.Add(metricDesc.AvgArea);
            Columns.Add(metricDesc.TotalAreaPrimary);
            Columns.Add(metricDesc.AvgEccentricity);
            Columns.Add(metricDesc.AvgMeanIntensity);
            Columns.Add(metricDesc.MeanCorrelation);
            Columns.Add(metricDesc.MeanBurstRate_min);
            Columns.Add(metricDesc.MeanBurstDuration_sec);
            Columns.Add(metricDesc.MeanBurstStrength_au);
        }

        private void AddColorRow(IColorImage i, JobImageType maskImageType, ISsaMetrics m, SsaMetricDescriptionSet metricDesc, IProcDefObjectNameContext context)
        {
            // Without a mask type, the Color1 mask type's object name is used as the channel
            // label.
            var channelName = maskImageType?.ResolveObjectNameWithProcDef(context) ?? JobImageTypeCode.SsaColor1Mask.ToJobImageType().ResolveObjectNameWithProcDef(context);

            AddColorRow(i, m, metricDesc, channelName);
        }

        private void AddColorRow(IColorImage i, ISsaMetrics m, SsaMetricDescriptionSet metricDesc, string channelName)
        {
            // No row is added when the image or the metrics are missing, which leaves a table with
            // headers only.
            if (i == null || m == null)
            {
                return;
            }

            DataRow row   = NewRow();
            var     items = GetDefaultVals();
            // Cells are placed by looking up each column's index by its caption, so the order in
            // AddColumns does not affect this code. If the default values don't match the column
            // count, no row is added.
            if (items.Count == Columns.Count)
            {
                items[Columns.IndexOf(ImageChannel)] = channelName;

                items[Columns.IndexOf(metricDesc.CountPrimary)]         = m.Count.ToFormattedString();
                items[Columns.IndexOf(metricDesc.TotalAreaPrimary)]    = (m.TotalArea_umSq.ToFormattedString());
                items[Columns.IndexOf(metricDesc.AvgArea)]               = m.MeanArea.ToFormattedString();
                items[Columns.IndexOf(metricDesc.AvgEccentricity)]       = m.MeanEccentricity.ToFormattedString();
                items[Columns.IndexOf(metricDesc.AvgMeanIntensity)]      = m.MeanIntensity_au.ToFormattedString();
                items[Columns.IndexOf(metricDesc.MeanBurstRate_min)]     = m.MeanBurstRate_min.ToFormattedString();
                items[Columns.IndexOf(metricDesc.MeanBurstDuration_sec)] = m.MeanBurstDuration_sec.ToFormattedString();
                items[Columns.IndexOf(metricDesc.MeanBurstStrength_au)]  = m.MeanBurstStrength_au.ToFormattedString();
                items[Columns.IndexOf(metricDesc.MeanCorrelation)]       = m.MeanCorrelation.ToFormattedString();
                row.ItemArray                                            = items.ToArray();
                Rows.Add(row);
            }
        }

        public override List<string> GetDefaultHiddenColumnNames()
        {
            // Hides area, total area and eccentricity by default, plus the Count_mmSq caption,
            // which this table does not add as a column.
            return new List<string>() {MetricDesc.Count_mmSq, MetricDesc.AvgArea, MetricDesc.TotalAreaPrimary, MetricDesc.AvgEccentricity};
        }

        public override JobType JobType => JobTypeCode.Ssa.ToJobType();
    }
}
