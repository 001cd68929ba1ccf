/*
 * Describes one kind of analysis channel as a polymorphic type, so callers can fetch metrics,
 * objects, titles and task results without switching on the channel. Each job family has its own
 * repository type, with one GetMetrics/GetObjects overload per family. The compiler picks the
 * overload from the repository's static type, and the concrete channel subclass picks which
 * repository query to run. Two instances are equal exactly when they have the same runtime type,
 * so any instance can be used as a lookup key for its channel. All and AllCodes turn every code
 * returned by TypeHelper.GetAllEnumValsExcept0 into its channel object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Repositories.Locals.Jobs;
using Solletra.IncuCyte.Repositories.Locals.Jobs.ScratchWound;
using Newtonsoft.Json;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes {
    public abstract class AlysChannelType{
        #region Generic Constructors
        /// <summary>
        /// The source image channel is fixed at construction and never reassigned;
        /// GetSourceImageChannelType returns it unless a subclass overrides that method.
        /// </summary>
        protected AlysChannelType(ImageChannelType source) { _sourceImageChannelType = source; }
        #endregion Generic Constructors
        #region Members
        public abstract AlysChannelTypeCode Code { get; }
        public abstract String FriendlyName { get; }
        /// <summary>
        /// Equality ignores all fields, including the source channel, and compares only runtime
        /// types, so two separate PhaseAlysChannelType instances are equal.
        /// </summary>
        public override bool Equals(object obj) {
            if(obj == null) { return false; }
            return GetType() == obj.GetType();
        }
        /// <summary>
        /// Hashes the runtime type so that equal instances hash alike, matching Equals.
        /// </summary>
        public override int GetHashCode() { return GetType().GetHashCode(); }
        public static IEnumerable<AlysChannelTypeCode> AllCodes { get { return TypeHelper.GetAllEnumValsExcept0<AlysChannelTypeCode>(); } }
        /// <summary>
        /// A fresh channel object is built for each code on every enumeration, which works because
        /// equality is by type and not by reference.
        /// </summary>
        public static IEnumerable<AlysChannelType> All { get { return AllCodes.Select(c => c.ToAlysChannelType()); } }

        public virtual string DisplayName { get; }
        /// <summary>
        /// By default a channel is a top channel and not a bottom one; subclasses override these to
        /// mark bottom channels.
        /// </summary>
        public virtual Boolean IsTop { get { return true; } }
        public virtual Boolean IsBottom { get { return false; } }

        /// <summary>
        /// JsonIgnore keeps Newtonsoft.Json from reading this property during serialization, which
        /// would otherwise call the throwing getter on channels that do not override it.
        /// </summary>
        [JsonIgnore]
        public virtual AlysChannelType ChemoTopPartnerForMetricNormalizationToTop { get { throw new UnexpectedCaseException("This should not be called outside of a chemo context"); } }
        #endregion
        #region Metrics
        public abstract IEnumerable<MetricSetState> GetMetrics(Repositories.Locals.Jobs.BasicAnalyzer.BaJobRepository repo, int jobID, DateTime scanDateTime);
        public abstract ObjectTransport GetObjects(Repositories.Locals.Jobs.BasicAnalyzer.BaJobRepository repo, ImageStackIdentifierState id, bool includeBackground);

        #region Sph
        public abstract IEnumerable<MetricSetState> GetMetrics(Repositories.Locals.Jobs.Spheroid.BaseSphJobRepository repo, int jobID, DateTime scanDateTime);
        public abstract ObjectTransport GetObjects(Repositories.Locals.Jobs.Spheroid.BaseSphJobRepository repo, ImageStackIdentifierState id, bool includeBackground);
        #endregion

        #region Subpop
        public abstract IEnumerable<MetricSetState> GetMetrics(Repositories.Locals.Jobs.SubPopulation.BaseSubPopJobRepository repo, int jobID, DateTime scanDateTime);
        public abstract IEnumerable<MetricSetState> GetMetrics(Repositories.Locals.Jobs.SubPopulation.SubPopGatingJobRepository repo, int jobID, DateTime scanDateTime);
        public abstract ObjectTransport GetObjects(Repositories.Locals.Jobs.SubPopulation.BaseSubPopJobRepository repo, ImageStackIdentifierState id, bool includeBackground);
        #endregion

        #region Chemo
        public abstract IEnumerable<MetricSetState> GetMetrics(Repositories.Locals.Jobs.Chemotaxis.ChemoJobRepository repo, int jobID, DateTime scanDateTime);
        public abstract ObjectTransport GetObjects(Repositories.Locals.Jobs.Chemotaxis.ChemoJobRepository repo, ImageStackIdentifierState id, bool includeBackground);
        public abstract String ChemoObjectsTableName { get; }
        #endregion

        #region Sw
        public abstract IEnumerable<MetricSetState> GetMetrics(SwJobRepository repo, Int32 jobID, DateTime scanDateTime);
        public abstract ObjectTransport GetObjects(SwJobRepository repo, ImageStackIdentifierState id, Boolean includeBackground);
        #endregion

        #region ATP
        public abstract IEnumerable<MetricSetState> GetMetrics(Repositories.Locals.Jobs.AtpJobRepository.AtpJobRepository repo, int jobID, DateTime scanDateTime);
        public abstract ObjectTransport GetObjects(Repositories.Locals.Jobs.AtpJobRepository.AtpJobRepository repo, ImageStackIdentifierState id, bool includeBackground);
        #endregion


        #endregion
        #region Proc Def
        public abstract bool IsAnalyzed(ProcDef pd);
        public abstract Boolean MakesMask(ProcDef pd);
        #region Working
        // Accessors
        private ImageChannelType _sourceImageChannelType { get; }
        public virtual ImageChannelType GetSourceImageChannelType(IProcDef pd = null) { return _sourceImageChannelType; }
        /// <summary>
        /// Returns the first acquired image whose channel type equals the one chosen for this proc
        /// def, in list order. The null-conditional chain passes a null image or image type to
        /// Equals as null instead of throwing. An empty list, or one with no match, throws
        /// UnexpectedCaseException.
        /// </summary>
        public IScanVesselImage GetSourceImage(List<IScanVesselImage> acquireds, ProcDef pd) {
            // Goes through the virtual accessor so that a subclass can choose the source channel
            // from pd; the base ignores pd.
            ImageChannelType ict = GetSourceImageChannelType(pd);
            foreach(IScanVesselImage im in acquireds) { if(ict.Equals(im?.ImageType?.ChannelType)) { return im; } }
            throw new UnexpectedCaseException(String.Format("Failed to find source image for ChanelType {0}.", ict));
        }
        private void IsAnalyzed_todo() {
        }
        #endregion
        public abstract string GetTitle(ProcDef pd);
        public abstract string GetDescription(ProcDef pd);
        public abstract string GetObjectNameFromContext(IProcDefObjectNameContext context);
        public abstract String GetObjectName(Devices.Optics.CubeColorSet colors);
        #endregion
        #region Graphing
        public abstract MetricChannel MetricChannel { get; }
        #endregion Graphing
        #region TaskResults
        public abstract AlysChannelTaskResultState GetTaskResult(Repositories.Locals.Jobs.JobTypeRepository repo, JobTaskIdentifierState id, JobImageInfoState info, JobImageTypeCode jitc);
        #endregion
        /// <summary>
        /// Uses this as the key into ChannelTaskResults, so any instance of the same channel type
        /// finds the entry. The explicit cast fails at runtime if the stored result was built with
        /// different type arguments.
        /// </summary>
        public AlysChannelTaskResult<TObject, TMetrics> GetTaskResult<TObject, TMetrics>(JobTaskResult taskResult) where TObject : IAlysObject where TMetrics : IChannelMetrics { return (AlysChannelTaskResult<TObject, TMetrics>)taskResult.ChannelTaskResults[this]; }
        public abstract Int32 SortOrder { get; }
    }
}
