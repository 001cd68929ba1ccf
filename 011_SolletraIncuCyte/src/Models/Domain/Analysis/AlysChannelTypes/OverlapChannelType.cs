/*
 * OverlapChannelType is the abstract base for channel types that combine several color channels.
 * It lists every overlap code and converts each to its channel type. It builds a display name by
 * joining the names of the cube colors a subclass supplies. Basic analyzer task results, metrics
 * and objects go to overlap-specific BaJobRepository methods, with the instance itself passed
 * along so the repository knows which overlap to use. Every spheroid, subpopulation, chemotaxis,
 * ATP and SW member throws instead. Subclasses supply the cube colors, the constituent color
 * channels and the basic analyzer mask, helper, image type and metrics factories.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks.Helpers;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Repositories.Locals.Jobs;
using Solletra.IncuCyte.Repositories.Locals.Jobs.BasicAnalyzer;
using Solletra.IncuCyte.Repositories.Locals.Jobs.AtpJobRepository;
using Solletra.IncuCyte.Repositories.Locals.Jobs.Chemotaxis;
using Solletra.IncuCyte.Repositories.Locals.Jobs.Spheroid;
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes
{
    public abstract class OverlapChannelType : ColorAlysChannelType
    {
        
        #region Properties

        /// <summary>
        /// Evaluated anew on each access through TypeHelper.GetAllEnumValsExcept0, so no list is
        /// cached.
        /// </summary>
        public static IEnumerable<OverlapChannelTypeCode> AllCodeOverlaps => TypeHelper.GetAllEnumValsExcept0<OverlapChannelTypeCode>();

        /// <summary>
        /// The Select is deferred: each enumeration of this sequence calls ToOverlapChannelType
        /// again for every code.
        /// </summary>
        public static IEnumerable<OverlapChannelType> AllOverlaps => 
            AllCodeOverlaps.Select(c => c.ToOverlapChannelType());

        /// <summary>
        /// Converts this instance's Code on each access, so it stays in step with the subclass's
        /// Code override.
        /// </summary>
        public OverlapChannelTypeCode CodeOverlap => Code.ToOverlapChannelTypeCode();

        #endregion

        #region Constructors

        /// <summary>
        /// Subclasses pass the ColorChannelType that the base stores as the source.
        /// </summary>
        protected OverlapChannelType(ColorChannelType source) : base(source)
        {
        }

        /// <summary>
        /// Because of Conditional("DEBUG"), call sites are dropped from builds that don't define
        /// DEBUG; the body is empty.
        /// </summary>
        [Conditional("DEBUG")]
        void TrackContainer()
        {
            
        }

        #endregion

        #region Normal

        /// <summary>
        /// Overlap channels never produce their own mask here, whatever the procedure definition
        /// says.
        /// </summary>
        public override bool MakesMask(ProcDef pd)
        {
            return false;
        }

        /// <summary>
        /// The cast means any repository other than a BaJobRepository throws InvalidCastException;
        /// info and this instance are passed on, and jitc is not used.
        /// </summary>
        public override AlysChannelTaskResultState GetTaskResult(JobTypeRepository repo, JobTaskIdentifierState id,
            JobImageInfoState info, JobImageTypeCode jitc)
        {
            return ((BaJobRepository) repo).GetOverlapTaskResult(id, info, this);
        }

        /// <summary>
        /// Joins the display names of the subclass's cube colors with " + ". For example, two
        /// colors named X and Y give "X + Y", and an empty list gives an empty string.
        /// </summary>
        public override string GetObjectName(CubeColorSet colors)
        {
            var result = new List<string>();
            foreach (var cubeColor in CubeColors(colors))
            {
                result.Add(cubeColor.GetDisplayName(true));
            }

            return string.Join(" + ", result);
        }

        /// <summary>
        /// Each subclass decides which cube colors make up its overlap; GetObjectName depends on
        /// this order.
        /// </summary>
        public abstract List<Models.Devices.Optics.CubeColor> CubeColors(
            Models.Devices.Optics.CubeColorSet colors);

        #endregion

        #region IMetricsRepository

        /// <summary>
        /// Passing this lets the repository select the metrics of this particular overlap.
        /// </summary>
        public override IEnumerable<MetricSetState> GetMetrics(BaJobRepository repo, int jobID,
            DateTime scanDateTime)
        {
            return repo.GetOverlapMetrics(jobID, scanDateTime, this);
        }

        #endregion

        #region IObjectRepository

        /// <summary>
        /// Passing this lets the repository select the objects of this particular overlap;
        /// includeBackground is passed through unchanged.
        /// </summary>
        public override ObjectTransport GetObjects(BaJobRepository repo, ImageStackIdentifierState id,
            bool includeBackground)
        {
            return repo.GetOverlapObjects(id, includeBackground, this);
        }

        #endregion

   

        #region Spheroid

        /// <summary>
        /// Every spheroid member in this class throws IcNotExpectedFunctionalityException, so
        /// overlap types must not reach spheroid code paths.
        /// </summary>
        public override IEnumerable<MetricSetState> GetMetrics(BaseSphJobRepository repo, int jobID,
            DateTime scanDateTime)
        {
            throw new IcNotExpectedFunctionalityException(
                "Overlap doesn't need to implement this.");
        }

        public override ObjectTransport GetObjects(BaseSphJobRepository repo, ImageStackIdentifierState id,
            bool includeBackground)
        {
            throw new IcNotExpectedFunctionalityException(
                "Overlap doesn't need to implement this.");
        }

        /// <summary>
        /// JsonIgnore matters here: Json.NET would otherwise read this getter while serializing,
        /// and the getter throws.
        /// </summary>
        [JsonIgnore]
        public override string SphObjectsTableName
        {
            get
            {
                throw new IcNotExpectedFunctionalityException(
                    "Overlap doesn't need to implement this.");
            }
        }

        /// <summary>
        /// Throws for any task set.
        /// </summary>
        public override ISphColorMetricsEditable GetSphMetrics(JobTasks tasks)
        {
            throw new IcNotExpectedFunctionalityException(
                "Overlap doesn't need to implement this.");
        }

        public override float GetBfColorMeanIntensity(ISphBfObject o)
        {
            throw new IcNotExpectedFunctionalityException(
                "Overlap doesn't need to implement this.");
        }

        public override float GetBfColorIntegratedIntensity(ISphBfObject o)
        {
            throw new IcNotExpectedFunctionalityException(
                "Overlap doesn't need to implement this.");
        }

        #endregion

        #region SubPopulation

        /// <summary>
        /// All subpopulation accessors throw IcNotExpectedFunctionalityException for every
        /// argument.
        /// </summary>
        public override float GetSubPopMeanIntensity(ISubPopMetrics m)
        {
            throw new IcNotExpectedFunctionalityException(
                "Overlap doesn't need to implement this.");
        }

        public override float GetSubPopMeanIntegratedIntensity(ISubPopMetrics m)
        {
            throw new IcNotExpectedFunctionalityException(
                "Overlap doesn't need to implement this.");
        }

        public override float GetSubPopTotalIntegratedIntensity(ISubPopMetrics m)
        {
            throw new IcNotExpectedFunctionalityException(
                "Overlap doesn't need to implement this.");
        }

        public override float GetSubPopMeanIntensity(ISubPopObject o)
        {
            throw new IcNotExpectedFunctionalityException(
                "Overlap doesn't need to implement this.");
        }

        public override float GetSubPopIntegratedIntensity(ISubPopObject o)
        {
            throw new IcNotExpectedFunctionalityException(
                "Overlap doesn't need to implement this.");
        }

        #endregion

        #region Chemotaxis

        /// <summary>
        /// The chemotaxis repository lookups throw, as do the table name below.
        /// </summary>
        public override IEnumerable<MetricSetState> GetMetrics(ChemoJobRepository repo, int jobID,
            DateTime scanDateTime)
        {
            throw new IcNotExpectedFunctionalityException(
                "Overlap doesn't need to implement this.");
        }

        public override ObjectTransport GetObjects(ChemoJobRepository repo, ImageStackIdentifierState id,
            bool includeBackground)
        {
            throw new IcNotExpectedFunctionalityException(
                "Overlap doesn't need to implement this.");
        }

        /// <summary>
        /// Ignored by Json.NET, which would otherwise call the throwing getter during
        /// serialization.
        /// </summary>
        [JsonIgnore]
        public override string ChemoObjectsTableName
        {
            get
            {
                throw new IcNotExpectedFunctionalityException(
                    "Overlap doesn't need to implement this.");
            }
        }

        #endregion

        #region ATP

        /// <summary>
        /// ATP repository lookups throw AtpNotImplementedException, while the ATP intensity
        /// accessors below throw IcNotExpectedFunctionalityException.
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
        /// Throws for any metrics argument.
        /// </summary>
        public override float GetAtpTotalIntegratedIntensity(IATPMetrics m)
        {
            throw new IcNotExpectedFunctionalityException(
                "Overlap doesn't need to implement this.");
        }

        public override float GetAtpMeanIntegratedIntensity(IATPMetrics m)
        {
            throw new IcNotExpectedFunctionalityException(
                "Overlap doesn't need to implement this.");
        }

        public override float GetAtpMeanIntensity(IATPMetrics m)
        {
            throw new IcNotExpectedFunctionalityException(
                "Overlap doesn't need to implement this.");
        }

        public override float GetAtpIntegratedIntensity(IATPObject o)
        {
            throw new IcNotExpectedFunctionalityException(
                "Overlap doesn't need to implement this.");
        }

        public override float GetAtpMeanIntensity(IATPObject o)
        {
            throw new IcNotExpectedFunctionalityException(
                "Overlap doesn't need to implement this.");
        }

        #endregion

        #region SW

        /// <summary>
        /// Kept out of Json.NET serialization, which would otherwise hit the throwing getter.
        /// </summary>
        [JsonIgnore]
        public override string SwObjectsTableName
        {
            get
            {
                throw new IcNotExpectedFunctionalityException(
                    "Overlap doesn't need to implement this.");
            }
        }

        /// <summary>
        /// Throws for any task set.
        /// </summary>
        public override ISwColorMetricsEditable GetSwMetrics(JobTasks tasks)
        {
            throw new IcNotExpectedFunctionalityException(
                "Overlap doesn't need to implement this.");
        }

        #endregion

      
        #region BasicAnalyzer

        /// <summary>
        /// Lists the color channels that this overlap combines.
        /// </summary>
        public abstract List<CoreColorAlysChannelType> GetColorAlysChannelTypes();

        /// <summary>
        /// Builds the overlap mask for one source image and basic analyzer task result.
        /// </summary>
        public abstract BaOverlapMask GetBaOverlapMask(
            ScanVesselImageInfo sourceInfo, BaTaskResult result);

        /// <summary>
        /// Supplies the helper the basic analyzer task processor uses for this overlap.
        /// </summary>
        public abstract BaOverlapTaskProcessorHelper GetBaOverlapTaskProcessorHelper();

        public abstract BaOverlapMaskImageType GetBaOverlapMaskImageType();

        /// <summary>
        /// Creates empty metrics for this overlap, while GetBaOverlapMetrics reads the existing
        /// ones from a task set.
        /// </summary>
        public abstract IOverlapMetricsEditable CreateEmptyBaOverlapMetrics();

        public abstract IOverlapMetricsEditable GetBaOverlapMetrics(JobTasks tasks);

        #endregion
    }
}
