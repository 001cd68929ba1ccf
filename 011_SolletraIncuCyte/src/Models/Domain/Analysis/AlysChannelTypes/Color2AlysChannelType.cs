/*
 * Maps the second fluorescence color channel (C2) onto the members of each parallel per-channel
 * set that belong to it. These are ProcDef flags and texts, mask and metric types, object table
 * names, background data and per-object intensity fields. They cover basic analyzer, spheroid,
 * subpopulation, ATP, chemotaxis and swarm analyses. Every member is a fixed selection with no
 * state, so callers written against CoreColorAlysChannelType treat C1 and C2 alike. It has the
 * same member set as Color1AlysChannelType, with C2 or FLR2 counterparts. The one behavioral
 * difference is ATP: C2 reads the Acceptor fields and actually loads ATP metrics and objects from
 * the repository.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Repositories.Locals.Jobs.AtpJobRepository;
namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes
{
    public class Color2AlysChannelType : CoreColorAlysChannelType
    {
        /// <summary>
        /// Binds this analysis channel to the C2 image channel type, passed once to the base
        /// constructor.
        /// </summary>
        public Color2AlysChannelType()
            : base(ColorChannelTypeCode.C2.ToColorChannelType())
        {
        }

        #region IAllColorImageAlysChannelType Members

        public override AlysChannelTypeCode Code
        {
            get { return AlysChannelTypeCode.C2; }
        }

        public override string FriendlyName
        {
            get { return "Color2"; }
        }

        #endregion

        #region ICoreColorAlysChannelType Members

        public override bool IsAnalyzed(ProcDef pd)
        {
            return pd.AnalyzesColor2;
        }

        /// <summary>
        /// Mask creation has its own flag, separate from AnalyzesColor2, so an analyzed channel is
        /// not assumed to make a mask.
        /// </summary>
        public override bool MakesMask(ProcDef pd)
        {
            return pd.AnalyzesC2MakesMask;
        }

        public override string GetTitle(ProcDef pd)
        {
            return pd.Color2Title;
        }

        public override string GetDescription(ProcDef pd)
        {
            return pd.Color2Description;
        }

        public override string GetObjectNameFromContext(IProcDefObjectNameContext context)
        {
            // Walks ColorObjectNames then Color2; a null at either step raises
            // NullReferenceException.
            return context.ColorObjectNames.Color2.ObjectName;
        }

        public override MetricChannel MetricChannel
        {
            get { return MetricChannel.Color2; }
        }

        public override ColorBackgroundImageType GetBackgroundImageType()
        {
            return new C2BackgroundSinglePlaneImageType();
        }

        #endregion

        #region Overrides of AlysChannelType

        /// <summary>
        /// Ordering comes from the dedicated sort-order code for C2, not from Code's numeric value.
        /// </summary>
        public override int SortOrder
        {
            get { return AlysChannelTypeSortOrderCode.C2.ToValue(); }
        }

        #endregion

        #region ICoreColorAlysChannelType Members

        #region BA

        public override string BaObjectsTableName
        {
            get { return "BaColor2Objects"; }
        }

        public override IBasicColorMetricsEditable GetBaMetrics(JobTasks tasks)
        {
            return tasks.BaColor2Metrics;
        }

        public override BaCoreColorMaskImageType GetBaColorMaskImageType()
        {
            return new BaColor2MaskImageType();
        }

        /// <summary>
        /// Constructs a new C2 mask from the source image info and the task result each call.
        /// </summary>
        public override BaColorMask GetBaColorMask(ScanVesselImageInfo sourceInfo, BaTaskResult result)
        {
            return new BaColor2Mask(sourceInfo, result);
        }

        public override IColorChannelMetrics CreateEmptyBaColorChannelMetrics()
        {
            return new BaColor2Metrics();
        }

        /// <summary>
        /// No null check here, unlike the spheroid overload below; a null result state throws
        /// NullReferenceException.
        /// </summary>
        public override byte[] GetBackgroundImageBytesAndFileTypeState(BaTaskResultState val)
        {
            return val.C2Background;
        }

        public override List<uint> GetBackgroundSubHistogram(BaTaskResultState val)
        {
            return val.C2BackgroundSubHistogram;
        }

        /// <summary>
        /// On overlap objects, C2 corresponds to the FLR2 intensity fields.
        /// </summary>
        public override float GetOverlapMeanIntensity(IOverlapObject o)
        {
            return o.FLR2MeanIntensity;
        }

        public override float GetOverlapIntegratedIntensity(IOverlapObject o)
        {
            return o.FLR2IntegratedIntensity;
        }

        #endregion

        #region SP

        public override SphColorMaskType GetSphColorMaskImageType()
        {
            return new SphColor2MaskType();
        }

        public override string SphObjectsTableName
        {
            get { return "SphColor2Objects"; }
        }

        public override ISphColorMetricsEditable GetSphMetrics(JobTasks tasks)
        {
            return tasks.SphColor2Metrics;
        }

        public override float GetBfColorMeanIntensity(ISphBfObject o)
        {
            return o.Color2MeanIntensity;
        }

        public override float GetBfColorIntegratedIntensity(ISphBfObject o)
        {
            return o.Color2IntegratedIntensity;
        }

        /// <summary>
        /// Null-guarded: a missing spheroid task result gives null rather than an exception.
        /// </summary>
        public override byte[] GetBackgroundImageBytesAndFileTypeState(IBaseSphTaskResultState val)
        {
            if (val == null) return null;
            return val.C2Background;
        }

        public override List<uint> GetBackgroundSubHistogram(IBaseSphTaskResultState val)
        {
            if (val == null) return null;
            return val.C2BackgroundSubHistogram;
        }

        /// <summary>
        /// The generic argument selects the concrete C2 spheroid metrics class; jobTaskID passes
        /// through unchanged.
        /// </summary>
        public override ISphColorMetricsEditable ConvertMetrics(JobDbTypeConverter converter, ISphColorMetrics val, int jobTaskID)
        {
            return converter.ToSphColorMetrics<SphColor2Metrics>(val, jobTaskID);
        }

        #endregion

        #region SubPops.

        /// <summary>
        /// Subpopulation metrics use the FLR2 fields with the _au suffix; the object overloads
        /// below read FLR2 fields without it.
        /// </summary>
        public override float GetSubPopMeanIntensity(ISubPopMetrics m)
        {
            return m.MeanFLR2Intensity_au;
        }

        public override float GetSubPopMeanIntegratedIntensity(ISubPopMetrics m)
        {
            return m.MeanFLR2IntegratedIntensity_au;
        }

        public override float GetSubPopTotalIntegratedIntensity(ISubPopMetrics m)
        {
            return m.TotalFLR2IntegratedIntensity_au;
        }

        public override float GetSubPopMeanIntensity(ISubPopObject o)
        {
            return o.FLR2MeanIntensity;
        }

        public override float GetSubPopIntegratedIntensity(ISubPopObject o)
        {
            return o.FLR2IntegratedIntensity;
        }

        #endregion

        #region Chemo

        public override IBasicColorMetricsEditable GetChemoMetrics(JobTasks tasks)
        {
            return tasks.ChemoColor2TopMetrics;
        }

        public override string ChemoObjectsTableName
        {
            get { return "ChemoColor2TopObjects"; }
        }

        /// <summary>
        /// The chemotaxis normalization partner is C2 itself, resolved from its code on each read.
        /// </summary>
        public override AlysChannelType ChemoTopPartnerForMetricNormalizationToTop
        {
            get { return AlysChannelTypeCode.C2.ToAlysChannelType(); }
        }
        #endregion

        #region atp

        #region Overrides of CoreColorAlysChannelType

        /// <summary>
        /// Unlike C1, which throws here, C2 loads ATP metrics. No channel or mask argument is
        /// passed, so the repository's general ATP query supplies the result.
        /// </summary>
        public override IEnumerable<MetricSetState> GetMetrics(AtpJobRepository repo, int jobID, DateTime scanDateTime)
        {
            return repo.GetAtpMetrics(jobID, scanDateTime);
        }

        public override ObjectTransport GetObjects(AtpJobRepository repo, ImageStackIdentifierState id, bool includeBackground)
        {
            return repo.GetAtpObjects(id, includeBackground);
        }

        /// <summary>
        /// For ATP data, C2 reads the Acceptor fields of metrics and objects, while C1 reads the
        /// Fret fields.
        /// </summary>
        public override float GetAtpTotalIntegratedIntensity(IATPMetrics m)
        {
            return m.TotalAcceptorIntegratedIntensity_au;
        }

        public override float GetAtpMeanIntegratedIntensity(IATPMetrics m)
        {
            return m.MeanAcceptorIntegratedIntensity;
        }

        public override float GetAtpMeanIntensity(IATPMetrics m)
        {
            return m.MeanAcceptorIntensity;
        }

        public override float GetAtpIntegratedIntensity(IATPObject o)
        {
            return o.AcceptorIntegratedIntensity;
        }

        public override float GetAtpMeanIntensity(IATPObject o)
        {
            return o.AcceptorMeanIntensity;
        }

        /// <summary>
        /// Swarm members sit inside the ATP region here, but they work the same as C1's swarm
        /// members: a fixed table name and the C2 swarm metrics.
        /// </summary>
        public override string SwObjectsTableName
        {
            get { return "SwColor2Objects"; }
        }

        public override ISwColorMetricsEditable GetSwMetrics(JobTasks tasks)
        {
            return tasks.SwColor2Metrics;
        }

        /// <summary>
        /// Creates a new SSA color-2 mask type per call.
        /// </summary>
        public override SsaC1C2C3MaskImageType CreateSsaMaskType() { return new SsaColor2MaskType(); }

        #endregion

        #endregion

        #endregion
    }
}
