/*
 * Maps the first fluorescence color channel (C1) onto the members of each parallel per-channel set
 * that belong to it. These are ProcDef flags and texts, mask and metric types, object table names,
 * background data and per-object intensity fields. They cover basic analyzer, spheroid,
 * subpopulation, ATP, chemotaxis and swarm analyses. Every member is a fixed selection with no
 * state, so callers written against CoreColorAlysChannelType handle any color channel through one
 * code path. Color2AlysChannelType has the same member set, choosing the C2 or FLR2 counterpart in
 * each place. In ATP analyses C1 stands for the Fret fields, and loading ATP metrics or objects
 * through this channel throws.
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
    public class Color1AlysChannelType : CoreColorAlysChannelType
    {
        /// <summary>
        /// Binds this analysis channel to the C1 image channel type, which the base class receives
        /// once at construction.
        /// </summary>
        public Color1AlysChannelType()
            : base(ColorChannelTypeCode.C1.ToColorChannelType())
        {
        }

        #region IAllColorImageAlysChannelType Members

        public override AlysChannelTypeCode Code
        {
            get { return AlysChannelTypeCode.C1; }
        }

        public override string FriendlyName
        {
            get { return "Color1"; }
        }

        #endregion

        #region ICoreColorAlysChannelType Members

        public override bool IsAnalyzed(ProcDef pd)
        {
            return pd.AnalyzesColor1;
        }

        /// <summary>
        /// Reads a flag separate from AnalyzesColor1, so whether the channel is analyzed and
        /// whether it produces a mask are checked independently.
        /// </summary>
        public override bool MakesMask(ProcDef pd)
        {
            return pd.AnalyzesC1MakesMask;
        }

        public override string GetTitle(ProcDef pd)
        {
            return pd.Color1Title;
        }

        public override string GetDescription(ProcDef pd)
        {
            return pd.Color1Description;
        }

        /// <summary>
        /// Walks ColorObjectNames then Color1; a null at either step raises NullReferenceException
        /// rather than returning null.
        /// </summary>
        public override string GetObjectNameFromContext(IProcDefObjectNameContext context)
        {
            return context.ColorObjectNames.Color1.ObjectName;
        }

        public override MetricChannel MetricChannel
        {
            get { return MetricChannel.Color1; }
        }

        public override ColorBackgroundImageType GetBackgroundImageType()
        {
            return new C1BackgroundSinglePlaneImageType();
        }

        #endregion

        #region Overrides of AlysChannelType

        /// <summary>
        /// Ordering comes from the separate sort-order code for C1, not from the numeric value of
        /// Code.
        /// </summary>
        public override int SortOrder
        {
            get { return AlysChannelTypeSortOrderCode.C1.ToValue(); }
        }

        #endregion

        #region ICoreColorAlysChannelType Members

        #region BA

        /// <summary>
        /// Table names follow the prefix plus Color1 plus Objects pattern used by the spheroid,
        /// chemo and swarm names below; Color2 returns the matching Color2 names.
        /// </summary>
        public override string BaObjectsTableName
        {
            get { return "BaColor1Objects"; }
        }

        public override IBasicColorMetricsEditable GetBaMetrics(JobTasks tasks)
        {
            return tasks.BaColor1Metrics;
        }

        public override BaCoreColorMaskImageType GetBaColorMaskImageType()
        {
            return new BaColor1MaskImageType();
        }

        /// <summary>
        /// Builds a fresh mask object from the source image info and the basic analyzer task result
        /// on every call; nothing is cached here.
        /// </summary>
        public override BaColorMask GetBaColorMask(ScanVesselImageInfo sourceInfo, BaTaskResult result)
        {
            return new BaColor1Mask(sourceInfo, result);
        }

        public override IColorChannelMetrics CreateEmptyBaColorChannelMetrics()
        {
            return new BaColor1Metrics();
        }

        /// <summary>
        /// Unlike the spheroid overload further down, this one has no null check, so a null result
        /// state throws NullReferenceException.
        /// </summary>
        public override byte[] GetBackgroundImageBytesAndFileTypeState(BaTaskResultState val)
        {
            return val.C1Background;
        }

        public override List<uint> GetBackgroundSubHistogram(BaTaskResultState val)
        {
            return val.C1BackgroundSubHistogram;
        }

        /// <summary>
        /// On overlap objects, C1 corresponds to the FLR1 intensity fields.
        /// </summary>
        public override float GetOverlapMeanIntensity(IOverlapObject o)
        {
            return o.FLR1MeanIntensity;
        }

        public override float GetOverlapIntegratedIntensity(IOverlapObject o)
        {
            return o.FLR1IntegratedIntensity;
        }

        #endregion

        #region SP

        public override SphColorMaskType GetSphColorMaskImageType()
        {
            return new SphColor1MaskType();
        }

        public override string SphObjectsTableName
        {
            get { return "SphColor1Objects"; }
        }

        public override ISphColorMetricsEditable GetSphMetrics(JobTasks tasks)
        {
            return tasks.SphColor1Metrics;
        }

        public override float GetBfColorMeanIntensity(ISphBfObject o)
        {
            return o.Color1MeanIntensity;
        }

        public override float GetBfColorIntegratedIntensity(ISphBfObject o)
        {
            return o.Color1IntegratedIntensity;
        }

        /// <summary>
        /// Null-guarded: a missing spheroid task result yields null background bytes instead of an
        /// exception.
        /// </summary>
        public override byte[] GetBackgroundImageBytesAndFileTypeState(IBaseSphTaskResultState val)
        {
            if (val == null) return null;
            return val.C1Background;
        }

        public override List<uint> GetBackgroundSubHistogram(IBaseSphTaskResultState val)
        {
            if (val == null) return null;
            return val.C1BackgroundSubHistogram;
        }

        /// <summary>
        /// The generic argument picks the concrete C1 spheroid metrics class the converter builds;
        /// jobTaskID is passed through unchanged.
        /// </summary>
        public override ISphColorMetricsEditable ConvertMetrics(JobDbTypeConverter converter, ISphColorMetrics val, int jobTaskID)
        {
            return converter.ToSphColorMetrics<SphColor1Metrics>(val, jobTaskID);
        }

        #endregion

        #region SubPops.

        /// <summary>
        /// Subpopulation metrics read the FLR1 fields with the _au suffix; the object overloads
        /// below read FLR1 fields without it.
        /// </summary>
        public override float GetSubPopMeanIntensity(ISubPopMetrics m)
        {
            return m.MeanFLR1Intensity_au;
        }

        public override float GetSubPopMeanIntegratedIntensity(ISubPopMetrics m)
        {
            return m.MeanFLR1IntegratedIntensity_au;
        }

        public override float GetSubPopTotalIntegratedIntensity(ISubPopMetrics m)
        {
            return m.TotalFLR1IntegratedIntensity_au;
        }

        public override float GetSubPopMeanIntensity(ISubPopObject o)
        {
            return o.FLR1MeanIntensity;
        }

        public override float GetSubPopIntegratedIntensity(ISubPopObject o)
        {
            return o.FLR1IntegratedIntensity;
        }

        #endregion

        #region ATP

        #region Overrides of CoreColorAlysChannelType

        /// <summary>
        /// ATP metric and object loading is not available through C1 and always throws
        /// AtpNotImplementedException; Color2AlysChannelType loads them from the repository
        /// instead.
        /// </summary>
        public override IEnumerable<MetricSetState> GetMetrics(AtpJobRepository repo, int jobID, DateTime scanDateTime)
        {
            throw new AtpNotImplementedException("This AlysChannelType doesn't implement this ATP method");
        }

        public override ObjectTransport GetObjects(AtpJobRepository repo, ImageStackIdentifierState id, bool includeBackground)
        {
            throw new AtpNotImplementedException("This AlysChannelType doesn't implement this ATP method");
        }

        /// <summary>
        /// For ATP data, C1 reads the Fret fields of metrics and objects, whereas C2 reads the
        /// Acceptor fields.
        /// </summary>
        public override float GetAtpTotalIntegratedIntensity(IATPMetrics m)
        {
            return m.TotalFretIntegratedIntensity_au;
        }

        public override float GetAtpMeanIntegratedIntensity(IATPMetrics m)
        {
            return m.MeanFretIntegratedIntensity;
        }

        public override float GetAtpMeanIntensity(IATPMetrics m)
        {
            return m.MeanFretIntensity;
        }

        public override float GetAtpIntegratedIntensity(IATPObject o)
        {
            return o.FretIntegratedIntensity;
        }

        public override float GetAtpMeanIntensity(IATPObject o)
        {
            return o.FretMeanIntensity;
        }

        #endregion

        #endregion

        #endregion

        #region Chemo

        public override IBasicColorMetricsEditable GetChemoMetrics(JobTasks tasks)
        {
            return tasks.ChemoColor1TopMetrics;
        }

        public override string ChemoObjectsTableName
        {
            get { return "ChemoColor1TopObjects"; }
        }

        /// <summary>
        /// The chemotaxis normalization partner is C1 itself, resolved from its code on every read
        /// of this property.
        /// </summary>
        public override AlysChannelType ChemoTopPartnerForMetricNormalizationToTop
        {
            get { return AlysChannelTypeCode.C1.ToAlysChannelType(); }
        }

        #endregion

        #region Swarm

        public override string SwObjectsTableName
        {
            get { return "SwColor1Objects"; }
        }

        public override ISwColorMetricsEditable GetSwMetrics(JobTasks tasks)
        {
            return tasks.SwColor1Metrics;
        }

        /// <summary>
        /// Returns a new SSA color-1 mask type per call, like the other factory members.
        /// </summary>
        public override SsaC1C2C3MaskImageType CreateSsaMaskType() { return new SsaColor1MaskType(); }

        #endregion
    }
}
