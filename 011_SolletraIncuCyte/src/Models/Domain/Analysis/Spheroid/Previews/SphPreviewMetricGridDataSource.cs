/*
 * Builds the metric table for one spheroid preview result: a fixed set of named columns, then a
 * row of bright-field object metrics, optional rows of color intensities measured inside the
 * bright-field objects, and one row each for the color-1 and color-2 channels. The constructor is
 * the only entry point. It creates the columns first because every row method looks up cells by
 * column header. Each row starts from the base class's default values, and only the metrics that
 * apply to that channel are overwritten, so other cells keep their defaults. A row is skipped when
 * its image or its metrics object is null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Metrics.Descriptions;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Metrics;
using System.ComponentModel.Composition;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images;
using System.Xml.Serialization;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Previews
{
    [DesignerCategory("Code")]
    public class SphPreviewMetricGridDataSource : AnalysisPreviewMetricGridDataSource
    {
        /// <summary>
        /// Supplies every column header, so header text depends on the result's per-well
        /// terminology flag; the same set is reused by GetDefaultHiddenColumnNames.
        /// </summary>
        SphMetricDescriptionSet MetricDesc;
        /// <summary>
        /// Header of the first column, which holds each row's channel label instead of a metric.
        /// </summary>
        private const string ImageChannel = "Image Channel";

        public SphPreviewMetricGridDataSource(ISphBfMetrics brightfield, 
            bool includesC1Metrics, bool includesC2Metrics, 
            ISphColorMetrics c1, ISphColorMetrics c2, PreviewResult result, IProcDefObjectNameContext context)
        {
            // Kept in a field because the hidden-column list needs the same header texts later.
            MetricDesc = new SphMetricDescriptionSet(result.UsePerWellTerminology);
            // Columns must exist before any row is built, since the row methods compare the
            // default value count with the column count and find cells by header.
            AddColumns(MetricDesc);
            var i = result.Stack.Images.BrightFieldSinglePlaneImage();
            // The bright-field row and its coincident color rows come first; the two flags decide
            // whether the coincident rows are added.
            AddSpheroidRow(i, brightfield, includesC1Metrics, includesC2Metrics, MetricDesc, context);
            // Declared as IColor1Image so the call binds to the overload that labels the row with
            // the color-1 mask name.
            IColor1Image i1 = result.Stack.Images.C1SinglePlane();
            AddColorRow(i1, c1, MetricDesc , context);
            // The AddColorRow overload used here is chosen from the static type that C2SinglePlane
            // returns.
            var i2 = result.Stack.Images.C2SinglePlane();
            AddColorRow(i2, c2, MetricDesc, context);
        }
        /// <summary>
        /// Fixes the column order of the table; row builders address cells by header text, so
        /// reordering here does not move values between columns.
        /// </summary>
        private void AddColumns(SphMetricDescriptionSet metricDesc)
        {
            Columns.Add(ImageChannel);
            Columns.Add(metricDesc.CountPrimary);
            Columns.Add(metricDesc.LargestObjectArea);
            Columns.Add(metricDesc.AvgArea);
            Columns.Add(metricDesc.TotalAreaPrimary);
            Columns.Add(metricDesc.AvgEccentricity);
            Columns.Add(metricDesc.AvgMeanIntensity);
            Columns.Add(metricDesc.MeanSummedIntensity);            
            Columns.Add(metricDesc.AvgIntegratedIntensity);
            Columns.Add(metricDesc.TotalIntegratedIntensity);            
            Columns.Add(metricDesc.LargestObjectMeanIntensity);
            Columns.Add(metricDesc.LargestObjectIntegratedIntensity);
            Columns.Add(metricDesc.Count_mmSq);
        }
        /// <summary>
        /// Adds the bright-field metrics row and, for each set flag, a row holding that color's
        /// intensities within the bright-field objects; all of these rows are dropped together when
        /// the default value list does not match the column count.
        /// </summary>
        private void AddSpheroidRow(BrightFieldSinglePlaneImage i, 
            ISphBfMetrics m, bool c1xchan, bool c2xchan, 
            SphMetricDescriptionSet metricDesc,
            IProcDefObjectNameContext context)
        {
            // Without the image or the metrics there is no bright-field row and no coincident rows
            // either.
            if (i == null || m == null)
                return;
                
            var row = NewRow();
            var vals = GetDefaultVals();
            if (vals.Count == Columns.Count)
            {
                // Resolved once and reused as the prefix of both coincident row labels.
                var n = GetBrightFieldChannelName(context);
                vals[Columns.IndexOf(ImageChannel)] = n;
                vals[Columns.IndexOf(metricDesc.CountPrimary)] = m.Count.ToFormattedString();
                vals[Columns.IndexOf(metricDesc.LargestObjectArea)] =
                    m.LargestObjectArea.ToFormattedString();
                vals[Columns.IndexOf(metricDesc.AvgArea)] =
                    m.MeanArea.ToFormattedString();
                vals[Columns.IndexOf(metricDesc.AvgEccentricity)] =
                    m.MeanEccentricity.ToFormattedString();
                // Objects per square millimetre. The area comes from the metrics, but the cell is
                // filled only when the image has Info, otherwise it keeps its default. Example: 10
                // objects over 2,000,000 µm² of processed area give 2 mm², so the cell shows 5.
                if (i.Info != null)
                {
                    ImageAreaMillimetersSq s = 
                        new ImageAreaMicronsSq(m.ProcessedArea_umSq).ToArea_mmSq();                    
                    vals[Columns.IndexOf(metricDesc.Count_mmSq)] = 
                        (m.Count / s.Value).ToFormattedString();
                }
                vals[Columns.IndexOf(metricDesc.TotalAreaPrimary)] =
                    m.TotalArea_umSq.ToFormattedString();
                // Assigning the whole list writes every column at once, including cells still at
                // their defaults.
                row.ItemArray = vals.ToArray();
                Rows.Add(row);

                // The coincident row carries only intensity cells; count, area and eccentricity
                // stay at their defaults because they already appear in the bright-field row.
                if (c1xchan)
                {
                    var r1 = NewRow();
                    List<object> v1 = GetDefaultVals();
                    v1[Columns.IndexOf(ImageChannel)] = 
                        SphJobMetricProvider.GetBrightFieldCoincidentColorMetricGroupName(
                        n, context.Cube.Color1);                    
                    v1[Columns.IndexOf(metricDesc.MeanSummedIntensity)] =
                        m.Color1MeanSummedIntensity.ToFormattedString();
                    v1[Columns.IndexOf(metricDesc.AvgIntegratedIntensity)] =
                        m.Color1MeanIntegratedIntensity.ToFormattedString();
                    v1[Columns.IndexOf(metricDesc.TotalIntegratedIntensity)] =
                        m.Color1TotalIntegratedIntensity.ToFormattedString();
                    v1[Columns.IndexOf(metricDesc.LargestObjectMeanIntensity)] =
                        m.LargestObjectColor1MeanIntensity.ToFormattedString();
                    v1[Columns.IndexOf(metricDesc.LargestObjectIntegratedIntensity)] =
                        m.LargestObjectColor1TotalIntegratedIntensity.ToFormattedString();                    
                    r1.ItemArray = v1.ToArray();
                    Rows.Add(r1);
                }
                // Same layout as the color-1 row, with color-2 values and the cube's second color
                // in the label.
                if (c2xchan)
                {
                    var r2 = NewRow();
                    List<object> v2 = GetDefaultVals();
                    v2[Columns.IndexOf(ImageChannel)] = 
                        SphJobMetricProvider.GetBrightFieldCoincidentColorMetricGroupName(
                        n, context.Cube.Color2);                    
                    v2[Columns.IndexOf(metricDesc.MeanSummedIntensity)] =
                        m.Color2MeanSummedIntensity.ToFormattedString();
                    v2[Columns.IndexOf(metricDesc.AvgIntegratedIntensity)] =
                        m.Color2MeanIntegratedIntensity.ToFormattedString();
                    v2[Columns.IndexOf(metricDesc.TotalIntegratedIntensity)] =
                        m.Color2TotalIntegratedIntensity.ToFormattedString();
                    v2[Columns.IndexOf(metricDesc.LargestObjectMeanIntensity)] =
                        m.LargestObjectColor2MeanIntensity.ToFormattedString();
                    v2[Columns.IndexOf(metricDesc.LargestObjectIntegratedIntensity)] =
                        m.LargestObjectColor2TotalIntegratedIntensity.ToFormattedString();
                    r2.ItemArray = v2.ToArray();
                    Rows.Add(r2);
                }
            }
        }
        /// <summary>
        /// Maps the bright-field mask image type, parameterised by the cube's two colors, to the
        /// object name given by the processing definition.
        /// </summary>
        private string GetBrightFieldChannelName(IProcDefObjectNameContext context)
        {
            var ji = JobImageTypeCode.SphBrightFieldMask.ToJobImageType(context.Cube.Color1, context.Cube.Color2);
            return ji.ResolveObjectNameWithProcDef(context);
        }
        /// <summary>
        /// Labels the row with the color-1 mask name before delegating; the name is resolved even
        /// when the image or metrics are null, and the shared overload then adds nothing.
        /// </summary>
        private void AddColorRow(IColor1Image i, ISphColorMetrics m, 
            SphMetricDescriptionSet metricDesc, IProcDefObjectNameContext context)
        {
            var ci = JobImageTypeCode.SphColor1Mask.ToJobImageType(context.Cube.Color1,context.Cube.Color2);
            var desc = ci.ResolveObjectNameWithProcDef(context);
            AddColorRow(i, m, metricDesc, desc);
        }
        /// <summary>
        /// Same as the color-1 overload, but the label comes from the color-2 mask type.
        /// </summary>
        private void AddColorRow(IColor2Image i, ISphColorMetrics m, 
            SphMetricDescriptionSet metricDesc, IProcDefObjectNameContext context)
        {
            var ci = JobImageTypeCode.SphColor2Mask.ToJobImageType(context.Cube.Color1, context.Cube.Color2);
            var desc = ci.ResolveObjectNameWithProcDef(context);
            AddColorRow(i, m, metricDesc, desc);
        }
        /// <summary>
        /// Fills one color channel row; unlike the bright-field row it sets the average mean
        /// intensity and leaves the summed and largest-object intensity cells at their defaults.
        /// </summary>
        private void AddColorRow(IColorImage i, ISphColorMetrics m, SphMetricDescriptionSet metricDesc,
            string channelName)
        {
            if (i == null || m == null)
                return;

            var row = NewRow();
            var vals = GetDefaultVals();
            if (vals.Count == Columns.Count)
            {
                vals[Columns.IndexOf(ImageChannel)] = channelName;
                vals[Columns.IndexOf(metricDesc.CountPrimary)] = m.Count.ToFormattedString();
                vals[Columns.IndexOf(metricDesc.LargestObjectArea)] =
                    m.LargestObjectArea.ToFormattedString();
                vals[Columns.IndexOf(metricDesc.AvgArea)] =
                    m.MeanArea.ToFormattedString();
                vals[Columns.IndexOf(metricDesc.AvgEccentricity)] =
                    m.MeanEccentricity.ToFormattedString();
                vals[Columns.IndexOf(metricDesc.AvgMeanIntensity)] = m.MeanIntensity.ToFormattedString();
                vals[Columns.IndexOf(metricDesc.AvgIntegratedIntensity)] =
                    m.MeanIntegratedIntensity.ToFormattedString();
                vals[Columns.IndexOf(metricDesc.TotalIntegratedIntensity)] =
                    m.TotalIntegratedIntensity.ToFormattedString();                
                // Count per mm² is derived the same way as in the bright-field row, and is
                // likewise gated on the image Info.
                if (i.Info != null)
                {
                    ImageAreaMillimetersSq s = 
                        new ImageAreaMicronsSq(m.ProcessedArea_umSq).ToArea_mmSq();                    
                    vals[Columns.IndexOf(metricDesc.Count_mmSq)] = (m.Count/s.Value).ToFormattedString();
                }
                vals[Columns.IndexOf(metricDesc.TotalAreaPrimary)] =
                    m.TotalArea_umSq.ToFormattedString();
                row.ItemArray = vals.ToArray();
                Rows.Add(row);
            }
        }

        /// <summary>
        /// Returns a new list on each call, naming the count per mm², total area and average mean
        /// intensity columns as hidden by default; it relies on the descriptions stored by the
        /// constructor.
        /// </summary>
        public override List<string> GetDefaultHiddenColumnNames()
        {
            return new List<string>()
                {
                    MetricDesc.Count_mmSq,
                    MetricDesc.TotalAreaPrimary,                    
                    MetricDesc.AvgMeanIntensity,
                };
        }

        /// <summary>
        /// Marks this table as belonging to spheroid jobs.
        /// </summary>
        public override JobType JobType
        {
            get { return JobTypeCode.Spheroid.ToJobType(); }
        }
    }
}
