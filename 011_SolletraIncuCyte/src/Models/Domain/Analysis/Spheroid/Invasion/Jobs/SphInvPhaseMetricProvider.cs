/*
 * Builds the brightfield metric catalogue for a spheroid invasion job. It produces per-image
 * fundamental metrics, time-plot metrics and per-object histograms, each for two segmentations:
 * the whole object and the invading cells. Every metric is a descriptor that carries a lambda.
 * Given an image stack identifier, the lambda fetches that segmentation's ISphBfMetrics from the
 * job and reads one field through GetMetric, so no value is computed until a consumer evaluates
 * it. Colour metrics measured within the brightfield boundaries are added only for colours the
 * processing definition analyzes. Missing per-image metrics come out as NaN rather than as
 * exceptions.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Analysis;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Metrics.Descriptions;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Jobs
{
    // :BrightFieldOnly:
    // :::::: ALL METRIC PROVIDERS RELY ON BRIGHTFIELD, REGARDLESS OF FLUORESCENT PROCESSING DEFINITION
    public class SphInvPhaseMetricProvider : SphInvChannelMetricProvider<ISphBfObject, ISphBfMetrics>
    {
        /// <summary>
        /// Constructs a metric provider for the given job.
        /// </summary>
        /// <param name="j">Source job.</param>
        /// <param name="pd">Brightfield procdef so we know what options are on/off.</param>
        /// <param name="prefs">User preferences</param>
        public SphInvPhaseMetricProvider(SphInvJob j, SphInvProcDef pd, IncuCyteUserPreferences prefs)
            : base(j, pd, prefs, AlysChannelTypeCode.Brightfield.ToBrightFieldAlysChannelType())
        {
        }
        
        #region :IMetricProvider<ISphBfMetrics>:
        /// <summary>
        /// Builds an eager list in a fixed order: area, count and eccentricity for the whole
        /// object, then the same three for invading cells. After those come the within-boundary
        /// intensity pairs, first for the whole object (colours 1 to 3) and then for invading cells
        /// (colours 1 to 3). With colours 1 and 3 analyzed that is 6 + 2 regions × 2 colours × 2
        /// metrics = 14 entries; with no colours analyzed it is 6.
        /// </summary>
        public override IEnumerable<FundamentalMetric> GetFundamentalMetrics()
        {
            List<FundamentalMetric> r = new List<FundamentalMetric>();

            {
                // The three whole-object metrics below share this one description set. The inner
                // braces only scope desc and tm, so the invading-cell block can reuse the same
                // names.
                var desc = new MetricDescriptionSet(MetricMode, ProcDef.BrightFieldDescriptionWholeObject);

                // Average reads the mean object area and PerImage reads the total area in µm².
                // Both lambdas fetch the whole-object metrics afresh on every evaluation, so an
                // image with no stored metrics yields NaN for each value.
                r.Add(
                    new FundamentalMetric()
                        .WithDescription(desc)
                        .WithMetricChannel(MetricChannel.WholeObjectBrightfield, ProcDef.BrightFieldDescriptionWholeObject)
                        .WithMetricType(MetricTypeCode.Area)
                        .WithMetricValue(MetricValue.Average, i => BfMeanArea(i, GetWholeBrightFieldMetrics(i)))
                        .WithMetricValue(MetricValue.PerImage, i => BfTotalArea_umSq(i, GetWholeBrightFieldMetrics(i)))
                        .WithNormalizationMetrics(FundamentalAreaIdentifiers.Concat(FundamentalCountIdentifiers)));

                // The count metric is kept in tm instead of being added at once, because a
                // per-well projected value may still be attached below. PerMmSq divides count by
                // processed area in mm² and fetches the metrics twice per evaluation: 50 objects
                // over 2.5 mm² gives 20. A zero processed area gives infinity, or NaN for 0/0,
                // under float division rather than throwing.
                var tm = new FundamentalMetric()
                        .WithDescription(desc)
                        .WithMetricChannel(MetricChannel.WholeObjectBrightfield, ProcDef.BrightFieldDescriptionWholeObject)
                        .WithMetricType(MetricTypeCode.Count)
                        .WithMetricValue(MetricValue.PerImage, i => BfObjectCount(i, GetWholeBrightFieldMetrics(i)))
                        .WithMetricValue(MetricValue.PerMmSq, i => BfObjectCount(i, GetWholeBrightFieldMetrics(i)) / BfProcessedArea_mmSq(i, GetWholeBrightFieldMetrics(i)))
                        .WithNormalizationMetrics(FundamentalAreaIdentifiers.Concat(FundamentalCountIdentifiers));

                // When enabled, the projection multiplies the image count by the job's
                // image-to-well scale factor and truncates toward zero through the int cast: 7
                // objects × 1.3 gives 9.1, stored as 9. The NaN test must come first because an
                // int cannot hold NaN. An image without metrics therefore stays NaN instead of
                // turning into some integer.
                if (IncludeScaledPerWellValue) tm = tm.WithMetricValue(MetricValue.PerWellProjected, i => float.IsNaN(BfObjectCount(i, GetWholeBrightFieldMetrics(i))) ? float.NaN : (int)(BfObjectCount(i, GetWholeBrightFieldMetrics(i)) * ChannelMetricProvider.ImageToSwellScaleFactor(Job)));

                // Added only after the optional projection, and tm was reassigned from
                // WithMetricValue's return value, so the list receives the descriptor that
                // includes the projection when it applies.
                r.Add(tm);

                // Eccentricity has only an average value and an empty normalization list. Area and
                // count, by contrast, list the fundamental area and count identifiers for
                // normalization.
                r.Add(
                    new FundamentalMetric()
                        .WithDescription(desc)
                        .WithMetricChannel(MetricChannel.WholeObjectBrightfield, ProcDef.BrightFieldDescriptionWholeObject)
                        .WithMetricType(MetricTypeCode.Eccentricity)
                        .WithMetricValue(MetricValue.Average, i => BfMeanEccentricity(i, GetWholeBrightFieldMetrics(i)))
                        .WithNormalizationMetrics());
            }

            {

                // Mirrors the whole-object block step for step, but every lambda reads the
                // invading-cell segmentation through GetInvBrightFieldMetrics and the channel is
                // InvadingCellBrightfield. A change to one block normally needs the same change in
                // the other.
                var desc = new MetricDescriptionSet(MetricMode, ProcDef.BrightFieldDescriptionInvadingCell);

                r.Add(
                    new FundamentalMetric()
                        .WithDescription(desc)
                        .WithMetricChannel(MetricChannel.InvadingCellBrightfield, ProcDef.BrightFieldDescriptionInvadingCell)
                        .WithMetricType(MetricTypeCode.Area)
                        .WithMetricValue(MetricValue.Average, i => BfMeanArea(i, GetInvBrightFieldMetrics(i)))
                        .WithMetricValue(MetricValue.PerImage, i => BfTotalArea_umSq(i, GetInvBrightFieldMetrics(i)))
                        .WithNormalizationMetrics(FundamentalAreaIdentifiers.Concat(FundamentalCountIdentifiers)));

                // Same count, per-area and NaN behaviour as the whole-object count, applied to
                // invading-cell objects; 12 invading cells over 3 mm² give 4 per mm².
                var tm = new FundamentalMetric()
                        .WithDescription(desc)
                        .WithMetricChannel(MetricChannel.InvadingCellBrightfield, ProcDef.BrightFieldDescriptionInvadingCell)
                        .WithMetricType(MetricTypeCode.Count)
                        .WithMetricValue(MetricValue.PerImage, i => BfObjectCount(i, GetInvBrightFieldMetrics(i)))
                        .WithMetricValue(MetricValue.PerMmSq, i => BfObjectCount(i, GetInvBrightFieldMetrics(i)) / BfProcessedArea_mmSq(i, GetInvBrightFieldMetrics(i)))
                        .WithNormalizationMetrics(FundamentalAreaIdentifiers.Concat(FundamentalCountIdentifiers));

                // Same NaN guard and truncating projection as the whole-object count. It uses the
                // same job-wide scale factor, so both regions are projected alike.
                if (IncludeScaledPerWellValue) tm = tm.WithMetricValue(MetricValue.PerWellProjected, i => float.IsNaN(BfObjectCount(i, GetInvBrightFieldMetrics(i))) ? float.NaN : (int)(BfObjectCount(i, GetInvBrightFieldMetrics(i)) * ChannelMetricProvider.ImageToSwellScaleFactor(Job)));
    
                r.Add(tm);

                // Invading-cell eccentricity, like the whole-object one, exposes only the
                // per-image average and is never normalized.
                r.Add(
                    new FundamentalMetric()
                        .WithDescription(desc)
                        .WithMetricChannel(MetricChannel.InvadingCellBrightfield, ProcDef.BrightFieldDescriptionInvadingCell)
                        .WithMetricType(MetricTypeCode.Eccentricity)
                        .WithMetricValue(MetricValue.Average, i => BfMeanEccentricity(i, GetInvBrightFieldMetrics(i)))
                        .WithNormalizationMetrics());
            }

            // Each enabled colour contributes two metrics, mean intensity and integrated
            // intensity, measured inside the whole-object boundary. All whole-object colours are
            // added before any invading-cell colour, which is why the three colour flags are
            // tested twice.
            if (ProcDef.AnalyzesColor1)
            {
                // The three lambdas bind, in order, to GetWithinBoundryMetric's meanIntensity,
                // totalIntegratedIntensity and meanIntegratedIntensity parameters. Swapping two of
                // them would exchange the displayed values without any error.
                r.AddRange(GetWithinBoundryMetric(ProcDef.Cube.Colors.Color1, MetricChannel.WholeObjectBrightfieldC1, ProcDef.BrightFieldDescriptionWholeObject, i => BfC1MeanIntensity(i, GetWholeBrightFieldMetrics(i)), i => BfC1TotalIntegratedIntensity(i, GetWholeBrightFieldMetrics(i)), i => BfC1MeanIntegratedIntensity(i, GetWholeBrightFieldMetrics(i))));
            }

            if (ProcDef.AnalyzesColor2)
            {
                r.AddRange(GetWithinBoundryMetric(ProcDef.Cube.Colors.Color2, MetricChannel.WholeObjectBrightfieldC2, ProcDef.BrightFieldDescriptionWholeObject, i => BfC2MeanIntensity(i, GetWholeBrightFieldMetrics(i)), i => BfC2TotalIntegratedIntensity(i, GetWholeBrightFieldMetrics(i)), i => BfC2MeanIntegratedIntensity(i, GetWholeBrightFieldMetrics(i))));
            }

            if (ProcDef.AnalyzesColor3)
            {
                r.AddRange(GetWithinBoundryMetric(ProcDef.Cube.Colors.Color3, MetricChannel.WholeObjectBrightfieldC3, ProcDef.BrightFieldDescriptionWholeObject, i => BfC3MeanIntensity(i, GetWholeBrightFieldMetrics(i)), i => BfC3TotalIntegratedIntensity(i, GetWholeBrightFieldMetrics(i)), i => BfC3MeanIntegratedIntensity(i, GetWholeBrightFieldMetrics(i))));
            }

            // Second pass over the same colour flags, this time for the invading-cell boundary,
            // using the InvadingCellBrightfield colour channels and the invading-cell description.
            if (ProcDef.AnalyzesColor1)
            {
                r.AddRange(GetWithinBoundryMetric(ProcDef.Cube.Colors.Color1, MetricChannel.InvadingCellBrightfieldC1, ProcDef.BrightFieldDescriptionInvadingCell, i => BfC1MeanIntensity(i, GetInvBrightFieldMetrics(i)), i => BfC1TotalIntegratedIntensity(i, GetInvBrightFieldMetrics(i)), i => BfC1MeanIntegratedIntensity(i, GetInvBrightFieldMetrics(i))));
            }

            if (ProcDef.AnalyzesColor2)
            {
                r.AddRange(GetWithinBoundryMetric(ProcDef.Cube.Colors.Color2, MetricChannel.InvadingCellBrightfieldC2, ProcDef.BrightFieldDescriptionInvadingCell, i => BfC2MeanIntensity(i, GetInvBrightFieldMetrics(i)), i => BfC2TotalIntegratedIntensity(i, GetInvBrightFieldMetrics(i)), i => BfC2MeanIntegratedIntensity(i, GetInvBrightFieldMetrics(i))));
            }

            if (ProcDef.AnalyzesColor3)
            {
                r.AddRange(GetWithinBoundryMetric(ProcDef.Cube.Colors.Color3, MetricChannel.InvadingCellBrightfieldC3, ProcDef.BrightFieldDescriptionInvadingCell, i => BfC3MeanIntensity(i, GetInvBrightFieldMetrics(i)), i => BfC3TotalIntegratedIntensity(i, GetInvBrightFieldMetrics(i)), i => BfC3MeanIntegratedIntensity(i, GetInvBrightFieldMetrics(i))));
            }

            // Callers receive the built list, so enumerating it again does not rebuild the
            // descriptors. The metric values themselves are still computed only when their lambdas
            // run.
            return r;
        }

        /// <summary>
        /// Builds the intensity and integrated-intensity descriptors for one colour inside one
        /// brightfield boundary. As an iterator it runs only when enumerated, which AddRange does
        /// at once in GetFundamentalMetrics. The description joins the colour's display name with
        /// the boundary text: name X and boundary Y give "X Metrics Within Y Boundary". Both
        /// metrics share this description and the colour's display units.
        /// </summary>
        private IEnumerable<FundamentalMetric> GetWithinBoundryMetric(CubeColor c, MetricChannel ch, string desc, ValueDelegate meanIntensity, ValueDelegate totalIntegratedIntensity, ValueDelegate meanIntegratedIntensity)
        {
            var analyzedArtifact = 
                ProcDef.JobType.GetCubeColorDisplayName(c);
            var units = ProcDef.JobType.GetCubeColorDisplayUnits(c);
            var descText = analyzedArtifact+" Metrics Within "+desc+" Boundary";

            // metrics
            var fullDescription = new MetricDescriptionSet(MetricMode, descText, units);
            // Intensity exposes only the per-image mean; the supplied reader is invoked on each
            // evaluation, so it sees the job's current stored metrics.
            yield return new FundamentalMetric()
                .WithDescription(fullDescription)
                .WithMetricChannel(ch, descText)
                .WithMetricType(MetricTypeCode.Intensity)
                .WithMetricValue(MetricValue.Average, i => meanIntensity(i))
                .WithNormalizationMetrics();

            // Integrated intensity exposes both the mean per object (Average) and the image total
            // (PerImage). Neither this metric nor the intensity above is normalized.
            yield return new FundamentalMetric()
                .WithDescription(fullDescription)
                .WithMetricChannel(ch, descText)
                .WithMetricType(MetricTypeCode.IntegratedIntensity)
                .WithMetricValue(MetricValue.Average, i => meanIntegratedIntensity(i))
                .WithMetricValue(MetricValue.PerImage, i => totalIntegratedIntensity(i))
                .WithNormalizationMetrics();
        }

        /// <summary>
        /// Asks the job for the stored metrics of the whole-object brightfield channel of one image
        /// stack. Nothing is cached here, so every lambda evaluation queries the job again.
        /// </summary>
        private ISphBfMetrics GetWholeBrightFieldMetrics(ScanVesselImageStackIdentifier i)
        {
            return Job.GetMetrics<ISphBfMetrics>(i, AlysChannelTypeCode.WholeObjectBrightfield.ToBrightFieldAlysChannelType());
        }

        /// <summary>
        /// Same lookup for the invading-cells brightfield channel. The whole-object and
        /// invading-cell metric sets differ only in which of these two fetchers a lambda calls.
        /// </summary>
        private ISphBfMetrics GetInvBrightFieldMetrics(ScanVesselImageStackIdentifier i)
        {
            return Job.GetMetrics<ISphBfMetrics>(i, AlysChannelTypeCode.InvadingCellsBrightfield.ToBrightFieldAlysChannelType());
        }

        /// <summary>
        /// Shared null guard for every Bf reader below. When the job has no metrics for an image,
        /// the reader returns NaN instead of dereferencing null. That NaN then flows through the
        /// per-area division and the per-well projection in GetFundamentalMetrics.
        /// </summary>
        private float GetMetric(IScanVesselImageStackIdentifier i, ISphBfMetrics m, System.Func<ISphBfMetrics, float> func)
        {
            if (m == null) return float.NaN;
            return func(m);
        }

        /// <summary>
        /// Used only by the time-plot metrics; the fundamental metrics use mean and total area
        /// instead.
        /// </summary>
        private float BfLargestObjectArea(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => m2.LargestObjectArea);
        }

        /// <summary>
        /// Total segmented area of an image in µm², exposed as the PerImage area value.
        /// </summary>
        private float BfTotalArea_umSq(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => m2.TotalArea_umSq);
        }

        private float BfMeanEccentricity(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => m2.MeanEccentricity);
        }

        /// <summary>
        /// Mean object area, exposed as the Average area value for both segmentations.
        /// </summary>
        private float BfMeanArea(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => m2.MeanArea);
        }

        /// <summary>
        /// Colour-specific readers follow in groups of six for colours 1, 2 and 3. Mean and
        /// integrated-intensity readers feed the fundamental metrics; largest-object readers feed
        /// the time plots.
        /// </summary>
        private float BfC1MeanIntensity(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => m2.Color1MeanIntensity);
        }

        /// <summary>
        /// Largest-object colour readers are used only in
        /// GetDefaultTimeplotMetrics_DefinedPostCustomMetrics, for both the whole-object and
        /// invading-cell segmentations.
        /// </summary>
        private float BfLargestObjectC1MeanIntensity(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => m2.LargestObjectColor1MeanIntensity);
        }

        private float BfC1MeanIntegratedIntensity(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => m2.Color1MeanIntegratedIntensity);
        }

        private float BfC1TotalIntegratedIntensity(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => m2.Color1TotalIntegratedIntensity);
        }

        private float BfC1MeanSummedIntensity(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => m2.Color1MeanSummedIntensity);
        }

        /// <summary>
        /// Reads the largest object's total integrated intensity field, which the time plots show
        /// as the largest-object integrated intensity.
        /// </summary>
        private float BfLargestObjectC1IntegratedIntensity(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => m2.LargestObjectColor1TotalIntegratedIntensity);
        }

        private float BfC2MeanIntensity(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => m2.Color2MeanIntensity);
        }

        private float BfLargestObjectC2MeanIntensity(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => m2.LargestObjectColor2MeanIntensity);
        }

        private float BfC2MeanIntegratedIntensity(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => m2.Color2MeanIntegratedIntensity);
        }

        private float BfC2TotalIntegratedIntensity(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => m2.Color2TotalIntegratedIntensity);
        }

        private float BfC2MeanSummedIntensity(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => m2.Color2MeanSummedIntensity);
        }

        private float BfLargestObjectC2IntegratedIntensity(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => m2.LargestObjectColor2TotalIntegratedIntensity);
        }

        private float BfC3MeanIntensity(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => m2.Color3MeanIntensity);
        }

        private float BfLargestObjectC3MeanIntensity(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => m2.LargestObjectColor3MeanIntensity);
        }

        private float BfC3MeanIntegratedIntensity(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => m2.Color3MeanIntegratedIntensity);
        }

        private float BfC3TotalIntegratedIntensity(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => m2.Color3TotalIntegratedIntensity);
        }

        private float BfC3MeanSummedIntensity(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => m2.Color3MeanSummedIntensity);
        }

        private float BfLargestObjectC3IntegratedIntensity(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => m2.LargestObjectColor3TotalIntegratedIntensity);
        }

        /// <summary>
        /// Returned as float so it can carry NaN for a missing image and enter the per-area
        /// division and scale-factor product without casts.
        /// </summary>
        private float BfObjectCount(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => m2.Count);
        }

        /// <summary>
        /// Converts the stored processed area from µm² to mm² through ImageAreaMicronsSq, so the
        /// PerMmSq count density is expressed in objects per mm². Missing metrics give NaN, and NaN
        /// over NaN stays NaN.
        /// </summary>
        private float BfProcessedArea_mmSq(ScanVesselImageStackIdentifier i, ISphBfMetrics m)
        {
            return GetMetric(i, m, m2 => new ImageAreaMicronsSq(m2.ProcessedArea_umSq).ToArea_mmSq().Value);
        }
        #endregion

        #region :ITimePlotMetricProvider:

        /// <summary>
        /// Throws as soon as it is called, not on enumeration, because the method contains no
        /// yield. Time-plot metrics come only from the post-custom-metrics method below.
        /// </summary>
        public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime)
        {
            throw new AttemptedToRetrieveOldTimeplotMetricsException();
        }

        /// <summary>
        /// Lazily yields the default time-plot metrics. First comes largest object area for the
        /// whole object and for invading cells under the top-level brightfield group. Then, for
        /// each analyzed colour, it yields largest-object mean and integrated intensity for both
        /// regions under a colour-specific group. Every entry uses the format string "F1", which in
        /// .NET numeric formatting gives one decimal place, and evaluates its lambda per image only
        /// on demand.
        /// </summary>
        public override IEnumerable<ITimePlotMetric> GetDefaultTimeplotMetrics_DefinedPostCustomMetrics(ScanDateTime scanDateTime)
        {
            // Created with false, whereas the colour groups pass true. The two area metrics are
            // yielded under this group before any colour block replaces gGroup.
            var gGroup = ChannelMetricProvider.CreateMetricTreeGroup(ProcDef.BrightFieldTitle, false);

            #region :whole:
            {
                // The null third argument leaves this description without units. The colour
                // descriptions below pass the colour's display units instead.
                var desc = new SphMetricDescriptionSet(MetricMode, ProcDef.BrightFieldDescriptionWholeObject, null);

                // Only the LargestObjectArea entry of the description set is used. The
                // invading-cell entry below differs only in its description and in the
                // segmentation its lambda reads.
                yield return new DelegateJobTimePlotMetric(desc.LargestObjectArea, null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfLargestObjectArea(i, GetWholeBrightFieldMetrics(i)), gGroup, true, null, true);
            }
            #endregion

            #region :inv:
            {
                var desc = new SphMetricDescriptionSet(MetricMode, ProcDef.BrightFieldDescriptionInvadingCell, null);

                yield return new DelegateJobTimePlotMetric(desc.LargestObjectArea, null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfLargestObjectArea(i, GetInvBrightFieldMetrics(i)), gGroup, true, null, true);
            }
            #endregion

            #region :colors:
            {
                if (ProcDef.AnalyzesColor1)
                {
                    // Display name and units come from the job type for this cube colour. The name
                    // feeds both the description and the group name; the units feed the
                    // description set.
                    var c = ProcDef.Cube.Colors.Color1;
                    var ccName = ProcDef.JobType.GetCubeColorDisplayName(c);
                    var ccUnits = ProcDef.JobType.GetCubeColorDisplayUnits(c);

                    var wDesc = SphInvChannelMetricProvider<ISphBfObject, ISphBfMetrics>.GetBrightFieldCoincidentColorDescription(ProcDef.BrightFieldDescriptionWholeObject, ccName);
                    var wMetricDesc = new SphMetricDescriptionSet(MetricMode, wDesc, ccUnits);
                    var groupName = SphInvChannelMetricProvider<ISphBfObject, ISphBfMetrics>.GetBrightFieldCoincidentColorMetricGroupName(ProcDef.BrightFieldTitle, ccName);
                    // Reassigning gGroup starts a fresh group for this colour. All four colour-1
                    // metrics, whole object and invading cells, share it, and each later colour
                    // block replaces it again.
                    gGroup = ChannelMetricProvider.CreateMetricTreeGroup(groupName, true);

                    // Whole-object and invading-cell entries differ only in which segmentation the
                    // lambda fetches. The colour-specific reader decides which colour's
                    // largest-object field is read.
                    yield return new DelegateJobTimePlotMetric(wMetricDesc.LargestObjectMeanIntensity, null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfLargestObjectC1MeanIntensity(i, GetWholeBrightFieldMetrics(i)), gGroup, true, null, true);
                    yield return new DelegateJobTimePlotMetric(wMetricDesc.LargestObjectIntegratedIntensity, null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfLargestObjectC1IntegratedIntensity(i, GetWholeBrightFieldMetrics(i)), gGroup, true, null, true);

                    var iDesc = SphInvChannelMetricProvider<ISphBfObject, ISphBfMetrics>.GetBrightFieldCoincidentColorDescription(ProcDef.BrightFieldDescriptionInvadingCell, ccName);
                    var iMetricDesc = new SphMetricDescriptionSet(MetricMode, iDesc, ccUnits);

                    yield return new DelegateJobTimePlotMetric(iMetricDesc.LargestObjectMeanIntensity, null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfLargestObjectC1MeanIntensity(i, GetInvBrightFieldMetrics(i)), gGroup, true, null, true);
                    yield return new DelegateJobTimePlotMetric(iMetricDesc.LargestObjectIntegratedIntensity, null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfLargestObjectC1IntegratedIntensity(i, GetInvBrightFieldMetrics(i)), gGroup, true, null, true);
                }
                if (ProcDef.AnalyzesColor2)
                {
                    var c = ProcDef.Cube.Colors.Color2;
                    var ccUnits = ProcDef.JobType.GetCubeColorDisplayName(c);
                    var ccName = ProcDef.JobType.GetCubeColorDisplayUnits(c);

                    var wDesc = SphInvChannelMetricProvider<ISphBfObject, ISphBfMetrics>.GetBrightFieldCoincidentColorDescription(ProcDef.BrightFieldDescriptionWholeObject, ccUnits);
                    var wMetricDesc = new SphMetricDescriptionSet(MetricMode, wDesc, ccName);
                    var groupName = SphInvChannelMetricProvider<ISphBfObject, ISphBfMetrics>.GetBrightFieldCoincidentColorMetricGroupName(ProcDef.BrightFieldTitle, ccUnits);
                    // Colour 2 gets its own group in the same way, so its four metrics do not fall
                    // under colour 1's group.
                    gGroup = ChannelMetricProvider.CreateMetricTreeGroup(groupName, true);

                    yield return new DelegateJobTimePlotMetric(wMetricDesc.LargestObjectMeanIntensity, null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfLargestObjectC2MeanIntensity(i, GetWholeBrightFieldMetrics(i)), gGroup, true, null, true);
                    yield return new DelegateJobTimePlotMetric(wMetricDesc.LargestObjectIntegratedIntensity, null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfLargestObjectC2IntegratedIntensity(i, GetWholeBrightFieldMetrics(i)), gGroup, true, null, true);

                    var iDesc = SphInvChannelMetricProvider<ISphBfObject, ISphBfMetrics>.GetBrightFieldCoincidentColorDescription(ProcDef.BrightFieldDescriptionInvadingCell, ccUnits);
                    var wMetricDesc2 = new SphMetricDescriptionSet(MetricMode, iDesc, ccName);

                    yield return new DelegateJobTimePlotMetric(wMetricDesc2.LargestObjectMeanIntensity, null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfLargestObjectC2MeanIntensity(i, GetInvBrightFieldMetrics(i)), gGroup, true, null, true);
                    yield return new DelegateJobTimePlotMetric(wMetricDesc2.LargestObjectIntegratedIntensity, null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfLargestObjectC2IntegratedIntensity(i, GetInvBrightFieldMetrics(i)), gGroup, true, null, true);
                }
                if (ProcDef.AnalyzesColor3)
                {
                    var c = ProcDef.Cube.Colors.Color3;
                    var ccName = ProcDef.JobType.GetCubeColorDisplayName(c);
                    var ccUnits = ProcDef.JobType.GetCubeColorDisplayUnits(c);

                    var wDesc = SphInvChannelMetricProvider<ISphBfObject, ISphBfMetrics>.GetBrightFieldCoincidentColorDescription(ProcDef.BrightFieldDescriptionWholeObject, ccName);
                    var wMetricDesc = new SphMetricDescriptionSet(MetricMode, wDesc, ccUnits);
                    var groupName = SphInvChannelMetricProvider<ISphBfObject, ISphBfMetrics>.GetBrightFieldCoincidentColorMetricGroupName(ProcDef.BrightFieldTitle, ccName);
                    // Colour 3 group, created the same way as those for colours 1 and 2. Each
                    // colour block yields exactly four metrics, so n analyzed colours add 4n
                    // entries after the two area metrics.
                    gGroup = ChannelMetricProvider.CreateMetricTreeGroup(groupName, true);

                    yield return new DelegateJobTimePlotMetric(wMetricDesc.LargestObjectMeanIntensity, null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfLargestObjectC3MeanIntensity(i, GetWholeBrightFieldMetrics(i)), gGroup, true, null, true);
                    yield return new DelegateJobTimePlotMetric(wMetricDesc.LargestObjectIntegratedIntensity, null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfLargestObjectC3IntegratedIntensity(i, GetWholeBrightFieldMetrics(i)), gGroup, true, null, true);

                    var iDesc = SphInvChannelMetricProvider<ISphBfObject, ISphBfMetrics>.GetBrightFieldCoincidentColorDescription(ProcDef.BrightFieldDescriptionInvadingCell, ccName);
                    var iMetricDesc = new SphMetricDescriptionSet(MetricMode, iDesc, ccUnits);

                    yield return new DelegateJobTimePlotMetric(iMetricDesc.LargestObjectMeanIntensity, null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfLargestObjectC3MeanIntensity(i, GetInvBrightFieldMetrics(i)), gGroup, true, null, true);
                    yield return new DelegateJobTimePlotMetric(iMetricDesc.LargestObjectIntegratedIntensity, null, NumberFormatProvider, "F1", Job, scanDateTime, null, UserPrefs, i => BfLargestObjectC3IntegratedIntensity(i, GetInvBrightFieldMetrics(i)), gGroup, true, null, true);
                }
            }
            #endregion

        }

        #endregion

        #region :IHistogramMetricProvider:
        /// <summary>
        /// Yields per-object value distributions over every site of a well at the given scan time.
        /// It covers area and eccentricity for whole objects and invading cells, then mean and
        /// integrated intensity for each analyzed core colour channel. The site range runs from 0
        /// to the scan pattern's ImagesPerSwell − 1 at that time, so a pattern with 4 images per
        /// well covers sites 0 to 3.
        /// </summary>
        public override IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            var min = new SwellSite(0);
            var max = new SwellSite(Job.ScanPattern(scanDateTime).ImagesPerSwell-1);

            // One group is shared by the four shape histograms that follow; each colour then gets
            // its own group inside the loop.
            var gGroup = ChannelMetricProvider.CreateMetricTreeGroup(ProcDef.BrightFieldTitle, false);

            #region :whole:
            {
                var wDesc = ProcDef.BrightFieldDescriptionWholeObject;

                // Each lambda projects the objects of one image onto a single value. Area
                // histograms carry µm² units and eccentricity histograms an empty unit string.
                yield return new JobHistogramMetric(wDesc + " Area", "µm²", Job, scanDateTime, min, max, i => GetWholeObjectBfObjects(i).Select(o => o.Area), gGroup);
                yield return new JobHistogramMetric(wDesc + " Eccentricity", "", Job, scanDateTime, min, max, i => GetWholeObjectBfObjects(i).Select(o => o.Eccentricity), gGroup);
            }
            #endregion

            #region :inv:
            {
                var iDesc = ProcDef.BrightFieldDescriptionInvadingCell;
                // Same two shape histograms for the invading-cell segmentation, under the same
                // group as the whole-object ones.
                yield return new JobHistogramMetric(iDesc + " Area", "µm²", Job, scanDateTime, min, max, i => GetInvadingCellBfObjects(i).Select(o => o.Area), gGroup);
                yield return new JobHistogramMetric(iDesc + " Eccentricity", "", Job, scanDateTime, min, max, i => GetInvadingCellBfObjects(i).Select(o => o.Eccentricity), gGroup);
            }
            #endregion

            #region :color:
            {
                // Unlike the time plots, which test three colour flags, this loop walks the
                // analyzed core colour channels. Each channel's source image channel type gives
                // the cube colour, so names, units and order follow that channel list.
                foreach (var act in ProcDef.AnalyzedCoreColorChannels)
                {
                    var cubeColor = act.GetSourceImageChannelType(ProcDef).CubeColor(ProcDef.Cube);
                    var ccName = ProcDef.JobType.GetCubeColorDisplayName(cubeColor);
                    var ccUnits = ProcDef.JobType.GetCubeColorDisplayUnits(cubeColor);

                    // One group per colour channel holds its whole-object and invading-cell
                    // histograms, named from the brightfield title and the colour's display name.
                    var group =
                        ChannelMetricProvider.CreateMetricTreeGroup(
                            SphInvChannelMetricProvider<ISphBfObject, ISphBfMetrics>.GetBrightFieldCoincidentColorMetricGroupName(
                                ProcDef.BrightFieldTitle,
                                ccName),
                            true);

                    #region :whole:
                    {
                        var wDesc = SphInvChannelMetricProvider<ISphBfObject, ISphBfMetrics>.GetBrightFieldCoincidentColorDescription(ProcDef.BrightFieldDescriptionWholeObject, ccName);
                        var wMetricDesc = new SphMetricDescriptionSet(MetricMode, wDesc, ccUnits);

                        // The method-group selectors on act read the colour-specific per-object
                        // value, so one loop body serves every colour. The integrated-intensity
                        // unit appends " x µm²" to the colour's display units.
                        yield return new JobHistogramMetric(wDesc + " Mean Intensity", "{0}".FormatSafe(ccUnits), Job, scanDateTime, min, max, i => GetWholeObjectBfObjects(i).Select(act.GetBfColorMeanIntensity), group);
                        yield return new JobHistogramMetric(wDesc + " Integrated Intensity", ccUnits + " x µm²", Job, scanDateTime, min, max, i => GetWholeObjectBfObjects(i).Select(act.GetBfColorIntegratedIntensity), group);
                    }
                    #endregion

                    #region :inv:
                    {
                        var iDesc = SphInvChannelMetricProvider<ISphBfObject, ISphBfMetrics>.GetBrightFieldCoincidentColorDescription(ProcDef.BrightFieldDescriptionInvadingCell, ccName );
                        var iMetricDesc = new SphMetricDescriptionSet(MetricMode, iDesc, ccUnits);

                        // Same two intensity histograms for invading cells, reading objects
                        // through GetInvadingCellBfObjects with the same per-channel selectors and
                        // units.
                        yield return new JobHistogramMetric(iDesc + " Mean Intensity", "{0}".FormatSafe(ccUnits), Job, scanDateTime, min, max, i => GetInvadingCellBfObjects(i).Select(act.GetBfColorMeanIntensity), group);
                        yield return new JobHistogramMetric(iDesc + " Integrated Intensity", ccUnits + " x µm²", Job, scanDateTime, min, max, i => GetInvadingCellBfObjects(i).Select(act.GetBfColorIntegratedIntensity), group);
                    }
                    #endregion
                }
            }
            #endregion
        }
        #endregion
    }
}
