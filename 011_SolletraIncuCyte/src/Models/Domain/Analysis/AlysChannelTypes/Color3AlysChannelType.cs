/*
 * Color3AlysChannelType ties the third color channel to each analysis type: basic analyzer,
 * spheroid, subpopulation, chemotaxis and SW. Code that holds a base channel type gets Color3
 * behavior through virtual dispatch. Most members either read one Color3 property from an argument
 * (ProcDef, JobTasks, an object, metrics or a result state) or return a new Color3 mask, image
 * type or metrics object on every call. The instance keeps no state beyond what the constructor
 * hands to the base. ATP members throw instead of returning a value.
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
using Solletra.IncuCyte.Repositories.Locals.Jobs.BasicAnalyzer;
using Solletra.IncuCyte.Repositories.Locals.Jobs.Chemotaxis;
using Solletra.IncuCyte.Repositories.Locals.Jobs.Spheroid;
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes
{
    public class Color3AlysChannelType : CoreColorAlysChannelType
    {
        #region Singleton

        /// <summary>
        /// Hands the base the color channel type converted from ColorChannelTypeCode.C3; the class
        /// adds no fields of its own.
        /// </summary>
        public Color3AlysChannelType() : base(ColorChannelTypeCode.C3.ToColorChannelType())
        {
        }

        #endregion

        #region Properties

        public override AlysChannelTypeCode Code => AlysChannelTypeCode.C3;

        public override string FriendlyName => "Color3";

        #endregion

        #region Normal

        /// <summary>
        /// Reads one flag from the procedure definition, so a null pd throws
        /// NullReferenceException.
        /// </summary>
        public override bool IsAnalyzed(ProcDef pd)
        {
            return pd.AnalyzesColor3;
        }

        /// <summary>
        /// Read separately from IsAnalyzed, so this returns AnalyzesC3MakesMask whatever
        /// AnalyzesColor3 holds.
        /// </summary>
        public override bool MakesMask(ProcDef pd)
        {
            return pd.AnalyzesC3MakesMask;
        }

        public override string GetTitle(ProcDef pd)
        {
            return pd.Color3Title;
        }

        public override string GetDescription(ProcDef pd)
        {
            return pd.Color3Description;
        }

        /// <summary>
        /// Follows context.ColorObjectNames.Color3; a null link anywhere on that path throws.
        /// </summary>
        public override string GetObjectNameFromContext(
            IProcDefObjectNameContext context)
        {
            return context.ColorObjectNames.Color3.ObjectName;
        }

        public override MetricChannel MetricChannel => MetricChannel.Color3;

        /// <summary>
        /// Allocates a fresh image type on each call, so callers never share one instance.
        /// </summary>
        public override ColorBackgroundImageType GetBackgroundImageType()
        {
            return new C3BackgroundSinglePlaneImageType();
        }

        /// <summary>
        /// Sort position comes from the C3 entry of the sort-order codes, not from Code.
        /// </summary>
        public override int SortOrder => AlysChannelTypeSortOrderCode.C3.ToValue();

        #endregion

        #region BasicAnalyzer

        public override string BaObjectsTableName => "BaColor3Objects";

        public override IBasicColorMetricsEditable GetBaMetrics(
            JobTasks tasks)
        {
            return tasks.BaColor3Metrics;
        }

        public override BaCoreColorMaskImageType GetBaColorMaskImageType()
        {
            return new BaColor3MaskImageType();
        }

        /// <summary>
        /// Builds a new mask bound to the given source image info and task result on each call.
        /// </summary>
        public override BaColorMask GetBaColorMask(
            ScanVesselImageInfo sourceInfo, BaTaskResult result)
        {
            return new BaColor3Mask(sourceInfo, result);
        }

        public override IColorChannelMetrics CreateEmptyBaColorChannelMetrics()
        {
            return new BaColor3Metrics();
        }

        /// <summary>
        /// Unlike the spheroid overload further down, this one does not check val for null.
        /// </summary>
        public override byte[] GetBackgroundImageBytesAndFileTypeState(BaTaskResultState val)
        {
            return val.C3Background;
        }

        public override List<uint> GetBackgroundSubHistogram(BaTaskResultState val)
        {
            return val.C3BackgroundSubHistogram;
        }

        public override float GetOverlapMeanIntensity(IOverlapObject o)
        {
            return o.FLR3MeanIntensity;
        }

        public override float GetOverlapIntegratedIntensity(IOverlapObject o)
        {
            return o.FLR3IntegratedIntensity;
        }

        #endregion

        #region Spheroid

        public override SphColorMaskType GetSphColorMaskImageType()
        {
            return new SphColor3MaskType();
        }

        public override string SphObjectsTableName => "SphColor3Objects";

        public override ISphColorMetricsEditable GetSphMetrics(JobTasks tasks)
        {
            return tasks.SphColor3Metrics;
        }

        public override float GetBfColorMeanIntensity(ISphBfObject o)
        {
            return o.Color3MeanIntensity;
        }

        public override float GetBfColorIntegratedIntensity(ISphBfObject o)
        {
            return o.Color3IntegratedIntensity;
        }

        /// <summary>
        /// A null spheroid state gives null bytes rather than an exception, so callers must handle
        /// null.
        /// </summary>
        public override byte[] GetBackgroundImageBytesAndFileTypeState(
            IBaseSphTaskResultState val)
        {
            if (val == null)
            {
                return null;
            }
            return val.C3Background;
        }

        /// <summary>
        /// No null check here, so a null state throws even though the byte overload above tolerates
        /// one.
        /// </summary>
        public override List<uint> GetBackgroundSubHistogram(IBaseSphTaskResultState val)
        {
            return val.C3BackgroundSubHistogram;
        }

        /// <summary>
        /// Passes the SphColor3Metrics type argument so the converter builds Color3 metrics tied to
        /// jobTaskID.
        /// </summary>
        public override ISphColorMetricsEditable ConvertMetrics(JobDbTypeConverter converter,
            ISphColorMetrics val, int jobTaskID)
        {
            return converter.ToSphColorMetrics<SphColor3Metrics>(val, jobTaskID);
        }

        #endregion

        #region SubPopulation

        /// <summary>
        /// The ISubPopMetrics overloads read the summary FLR3 values; the ISubPopObject overloads
        /// below read per-object values. The argument's static type picks the overload.
        /// </summary>
        public override float GetSubPopMeanIntensity(ISubPopMetrics m)
        {
            return m.MeanFLR3Intensity_au;
        }

        public override float GetSubPopMeanIntegratedIntensity(ISubPopMetrics m)
        {
            return m.MeanFLR3IntegratedIntensity_au;
        }

        public override float GetSubPopTotalIntegratedIntensity(ISubPopMetrics m)
        {
            return m.TotalFLR3IntegratedIntensity_au;
        }

        public override float GetSubPopMeanIntensity(ISubPopObject o)
        {
            return o.FLR3MeanIntensity;
        }

        public override float GetSubPopIntegratedIntensity(ISubPopObject o)
        {
            return o.FLR3IntegratedIntensity;
        }

        #endregion

        #region Chemotaxis

        /// <summary>
        /// Chemotaxis uses the top Color3 metrics from the task set.
        /// </summary>
        public override IBasicColorMetricsEditable GetChemoMetrics(JobTasks tasks)
        {
            return
                tasks.ChemoColor3TopMetrics;
        }

        /// <summary>
        /// JsonIgnore keeps Json.NET from writing this property when the channel type is
        /// serialized.
        /// </summary>
        [JsonIgnore]
        public override string ChemoObjectsTableName => "ChemoColor3TopObjects";

        /// <summary>
        /// The partner is the C3 channel type itself, resolved again on every get, so normalization
        /// to top uses this same channel.
        /// </summary>
        public override AlysChannelType ChemoTopPartnerForMetricNormalizationToTop
        {
            get
            {
                return AlysChannelTypeCode.C3.ToAlysChannelType();
            }
        }

        #endregion

        #region ATP

        /// <summary>
        /// Both ATP repository lookups throw AtpNotImplementedException on every call.
        /// </summary>
        public override IEnumerable<MetricSetState> GetMetrics(AtpJobRepository repo, int jobID,
            DateTime scanDateTime)
        {
            throw new AtpNotImplementedException(
                "This AlysChannelType doesn't implement this ATP method");
        }

        public override ObjectTransport GetObjects(AtpJobRepository repo, ImageStackIdentifierState id,
            bool includeBackground)
        {
            throw new AtpNotImplementedException(
                "This AlysChannelType doesn't implement this ATP method");
        }

        /// <summary>
        /// The ATP intensity accessors throw Color3ExpectedButNotYetImplementedException, a
        /// different type from the repository lookups above, so callers that catch by type see two
        /// kinds.
        /// </summary>
        public override float GetAtpTotalIntegratedIntensity(IATPMetrics m)
        {
            throw new Color3ExpectedButNotYetImplementedException();
        }

        public override float GetAtpMeanIntegratedIntensity(IATPMetrics m)
        {
            throw new Color3ExpectedButNotYetImplementedException();
        }

        public override float GetAtpMeanIntensity(IATPMetrics m)
        {
            throw new Color3ExpectedButNotYetImplementedException();
        }

        public override float GetAtpIntegratedIntensity(IATPObject o)
        {
            throw new Color3ExpectedButNotYetImplementedException();
        }

        public override float GetAtpMeanIntensity(IATPObject o)
        {
            throw new Color3ExpectedButNotYetImplementedException();
        }


        #endregion

        #region SW

        /// <summary>
        /// Excluded from Json.NET serialization, like the chemotaxis table name.
        /// </summary>
        [JsonIgnore]
        public override string SwObjectsTableName => "SwColor3Objects";

        public override ISwColorMetricsEditable GetSwMetrics(JobTasks tasks)
        {
            return tasks.SwColor3Metrics;
        }

        /// <summary>
        /// Returns a new SSA mask type for Color3 on each call.
        /// </summary>
        public override SsaC1C2C3MaskImageType CreateSsaMaskType()
        {
            return new SsaColor3MaskType();
        }

        #endregion
    }
}
