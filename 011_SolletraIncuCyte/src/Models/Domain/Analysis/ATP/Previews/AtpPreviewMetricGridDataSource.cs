/*
 * Fills a preview grid with up to two rows of ATP analysis metrics: one for the phase mask and one
 * for the ATP colour mask. The constructor builds a description set from the cube's colour display
 * names. Its strings serve both as column titles and as the keys each row uses to find its cells.
 * Columns are added once, the shown set first and then the hidden set, and
 * GetDefaultHiddenColumnNames reports the hidden set. A row is added only when its image and
 * metrics are present and the default values match the column count.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Metrics.Descriptions;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages;
using Solletra.IncuCyte.Models.Domain.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Previews {
    [System.ComponentModel.DesignerCategory("Code")]
    public class AtpPreviewMetricGridDataSource : AnalysisPreviewMetricGridDataSource {
        /// <summary>
        /// Must be assigned before any column-name property is enumerated, since those properties
        /// read their titles from it; the constructor sets it before InitGrid.
        /// </summary>
        private AtpMetricDescriptionSet MetricDesc;
        private const string ATP_OBJECT_MASK_NAME = "ATP Object Mask";
        private const string ImageChannel = "Image Channel";

        public override JobType JobType {
            get { return JobTypeCode.Atp.ToJobType(); }
        }

        /// <summary>
        /// The two sets give ten columns. Rows find their cells by Columns.IndexOf on these same
        /// strings, so a row can only fill cells whose titles appear here.
        /// </summary>
        private IEnumerable<string> ColumnNamesShownByDefault {
            get {
                yield return ImageChannel;
                yield return MetricDesc.Confluence;
                yield return MetricDesc.CountPrimary;
                yield return MetricDesc.AvgArea;
                yield return MetricDesc.TotalAcceptorIntegratedIntensity;
            }
        }

        private IEnumerable<string> ColumnNamesHiddenByDefault {
            get {
                yield return MetricDesc.Count_mmSq;
                yield return MetricDesc.TotalAreaPrimary;
                yield return MetricDesc.AvgEccentricity;
                yield return MetricDesc.AvgAcceptorMeanIntensity;
                yield return MetricDesc.AvgAcceptorIntegratedIntensity;
            }
        }

        private IEnumerable<string> AllColumnNames {
            get {
                return Enumerable.Concat(ColumnNamesShownByDefault, ColumnNamesHiddenByDefault);
            }
        }

        public AtpPreviewMetricGridDataSource(IPhaseMetrics p, IATPMetrics m, PreviewResult result, IProcDefObjectNameContext context) {
            var color1Name = JobType.GetCubeColorDisplayName(context.Cube.Color1);
            var color2Name = JobType.GetCubeColorDisplayName(context.Cube.Color2);
            MetricDesc = new AtpMetricDescriptionSet(result.UsePerWellTerminology, color1Name, color2Name);
            // A preview has no job, so null is passed, and the per-well projection in AddPhaseRow
            // is skipped.
            InitGrid(p, m, null, result.Stack, context);
        }

        /// <summary>
        /// Columns are added before any row, since each row is checked against Columns.Count. The
        /// colour row is built from the stack's Color1 single-plane image.
        /// </summary>
        private void InitGrid(IPhaseMetrics p, IATPMetrics m, AtpJob job, ImageStack imageStack, IProcDefObjectNameContext context) {
            AddColumns();
            AddPhaseRow(imageStack.Images.PhaseSinglePlane(), p, job, context);
            var image = imageStack.Images.C1SinglePlane();
            AddColorRow(image, m, job, context);
        }

        private void AddColumns() {
            AllColumnNames
                .ToList()
                .ForEach(name => Columns.Add(name));
        }

        private void AddPhaseRow(IPhaseContrastImage i, IPhaseMetrics p, Job jobNullInPreview, IProcDefObjectNameContext context) {
            // A missing phase image or missing phase metrics leaves the grid without a phase row.
            if (null == i || null == p) return;
            var dr = NewRow();
            var defaultVals = GetDefaultVals();
            // If the defaults do not match the column count, the row is not added and no error is
            // raised.
            if (defaultVals.Count == Columns.Count) {
                defaultVals[Columns.IndexOf(ImageChannel)] = JobImageTypeCode.AtpPhaseMask.ToJobImageType().ResolveObjectNameWithProcDef(context);
                defaultVals[Columns.IndexOf(MetricDesc.Confluence)] = p.Confluence_Percent.ToFormattedString(true);
                defaultVals[Columns.IndexOf(MetricDesc.CountPrimary)] = p.Count.ToFormattedString();
                defaultVals[Columns.IndexOf(MetricDesc.AvgArea)] = p.MeanArea.ToFormattedString(true);
                defaultVals[Columns.IndexOf(MetricDesc.AvgEccentricity)] = p.MeanEccentricity.ToFormattedString(true);
                // Count per mm² needs image info; without it, that cell keeps its default. For
                // example, 120 objects over 400,000 µm² (0.4 mm²) gives 300.
                if (i.Info != null) {
                    var area = new ImageAreaMicronsSq(p.ProcessedArea).ToArea_mmSq();
                    defaultVals[Columns.IndexOf(MetricDesc.Count_mmSq)] = (p.Count / area.Value).ToFormattedString(true);

                    // Runs only when a job is supplied and the description mode includes scaled
                    // per-well values; the count is scaled by a factor taken from the vessel type
                    // and the image's area in mm².
                    if ((jobNullInPreview != null) && MetricDesc.Mode.IncludeScaledPerWellValue) {
                        var scaleToSwellFactor = Metric.NonAcquiresEntireSwellImageToSwellScaleFactor(
                            jobNullInPreview.Vessel.VesselType(), i.Info.Size.Area_mmSq);
                        defaultVals[Columns.IndexOf(MetricDesc.CountSwellProjected)] = (p.Count * scaleToSwellFactor).ToFormattedString(true);
                    }
                }
                dr.ItemArray = defaultVals.ToArray();
                Rows.Add(dr);
            }
        }

        private void AddColorRow(IColor1Image i, IATPMetrics m, Job jobNullInPreview, IProcDefObjectNameContext context) {
            // Resolves the display name of the ATP colour mask through the processing definition
            // context, then passes it to the general colour overload.
            var color1MaskName = JobImageTypeCode.AtpColorMask.ToJobImageType().ResolveObjectNameWithProcDef(context);
            AddColorRow(i, m, jobNullInPreview, color1MaskName);
        }

        /// <summary>
        /// Unlike the phase row, this row fills Count per mm² without checking image info, using
        /// the processed area from the metrics.
        /// </summary>
        private void AddColorRow(IColorImage i, IATPMetrics m, Job jobNullInPreview, string objectName) {
            if (null == i || null == m) return;
            var dr = NewRow();
            var defaultVals = GetDefaultVals();
            if (defaultVals.Count == Columns.Count) {
                defaultVals[Columns.IndexOf(ImageChannel)] = objectName;
                defaultVals[Columns.IndexOf(MetricDesc.Confluence)] = m.Confluence_Percent.ToFormattedString(true);
                defaultVals[Columns.IndexOf(MetricDesc.CountPrimary)] = m.Count.ToFormattedString();
                defaultVals[Columns.IndexOf(MetricDesc.AvgArea)] = m.MeanArea.ToFormattedString(true);
                defaultVals[Columns.IndexOf(MetricDesc.TotalAcceptorIntegratedIntensity)] = m.TotalAcceptorIntegratedIntensity_au.ToFormattedString(true);

                var area = new ImageAreaMicronsSq(m.ProcessedArea_umSq).ToArea_mmSq();
                defaultVals[Columns.IndexOf(MetricDesc.Count_mmSq)] = (m.Count / area.Value).ToFormattedString(true);
                // Total object area is confluence as a fraction times processed area, so 25% of
                // 400,000 µm² gives 100,000 µm².
                defaultVals[Columns.IndexOf(MetricDesc.TotalAreaPrimary)] = (m.Confluence_Percent / 100f * m.ProcessedArea_umSq).ToFormattedString(true);
                defaultVals[Columns.IndexOf(MetricDesc.AvgEccentricity)] = m.MeanEccentricity.ToFormattedString(true);
                defaultVals[Columns.IndexOf(MetricDesc.AvgAcceptorMeanIntensity)] = m.MeanAcceptorIntensity.ToFormattedString(true);
                defaultVals[Columns.IndexOf(MetricDesc.AvgAcceptorIntegratedIntensity)] = m.MeanAcceptorIntegratedIntensity.ToFormattedString(true);
                dr.ItemArray = defaultVals.ToArray();
                Rows.Add(dr);
            }
        }

        /// <summary>
        /// Returns a new list on each call, built from the same hidden-column names that AddColumns
        /// appended after the shown ones.
        /// </summary>
        public override List<string> GetDefaultHiddenColumnNames() {
            return ColumnNamesHiddenByDefault.ToList();
        }
    }
}
