/*
 * Abstract base for Nt channel types. It forwards the image channel type to AlysChannelType and
 * defines an Nt-only contract: metrics, objects and the analyzed check against NtJobRepository and
 * NtProcDef are abstract. Every inherited Ba, Sph, SubPop, Chemo, Sw and Atp repository overload
 * throws instead. IsAnalyzed(ProcDef) narrows to NtProcDef before dispatching to the subclass,
 * masking is reported for any definition, and object names come from FriendlyName. Properties
 * whose getters throw carry JsonIgnore so that serializing an instance does not trip them.
 */
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Repositories.Locals.Jobs.BasicAnalyzer;
using Solletra.IncuCyte.Repositories.Locals.Jobs.Chemotaxis;
using Solletra.IncuCyte.Repositories.Locals.Jobs.NeuroTrack;
using Solletra.IncuCyte.Repositories.Locals.Jobs.ScratchWound;
using Solletra.IncuCyte.Repositories.Locals.Jobs.Spheroid;
using Solletra.IncuCyte.Repositories.Locals.Jobs.SubPopulation;
using Solletra.IncuCyte.Repositories.Locals.Jobs.AtpJobRepository;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System;
using System.Linq.Expressions;
using Newtonsoft.Json;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ImageTypes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes
{
    public abstract class NtAlysChannelType : AlysChannelType
    {
        /// <summary>
        /// Hands the image channel type straight to AlysChannelType and keeps no state of its own.
        /// </summary>
        protected NtAlysChannelType(ImageChannelType ict)
            : base(ict)
        {
        }

        /// <summary>
        /// These Nt-specific members must be supplied by each subclass and are the only repository
        /// queries that do not throw here.
        /// </summary>
        public abstract IEnumerable<MetricSetState> GetMetrics(NtJobRepository repo, int jobID, DateTime scanDateTime);

        public abstract ObjectTransport GetObjects(NtJobRepository repo, ImageStackIdentifierState id, bool includeBackground);

        /// <summary>
        /// Reached from IsAnalyzed(ProcDef) once the definition is known to be an NtProcDef.
        /// </summary>
        public abstract bool IsAnalyzed(NtProcDef pd);

        #region BaFunctions

        public override IEnumerable<MetricSetState> GetMetrics(BaJobRepository repo, int jobID, DateTime scanDateTime)
        {
            // Throws rather than returning empty results, so routing a Ba repository to an Nt
            // channel fails at the call; the Sph, SubPop, Chemo and Sw overloads below do the
            // same.
            throw new IcNotExpectedFunctionalityException("NtAlysChannelType doesn't need to implement this.");
        }

        public override ObjectTransport GetObjects(BaJobRepository repo, ImageStackIdentifierState id, bool includeBackground)
        {
            throw new IcNotExpectedFunctionalityException("NtAlysChannelType doesn't need to implement this.");
        }

        #endregion

        #region SpheroidFunctions

        public override IEnumerable<MetricSetState> GetMetrics(BaseSphJobRepository repo, int jobID, DateTime scanDateTime)
        {
            throw new IcNotExpectedFunctionalityException("NtAlysChannelType doesn't need to implement this.");
        }

        public override ObjectTransport GetObjects(BaseSphJobRepository repo, ImageStackIdentifierState id, bool includeBackground)
        {
            throw new IcNotExpectedFunctionalityException("NtAlysChannelType doesn't need to implement this.");
        }

        #endregion

        #region SubPopFunctions

        public override IEnumerable<MetricSetState> GetMetrics(BaseSubPopJobRepository repo, int jobID, DateTime scanDateTime)
        {
            throw new IcNotExpectedFunctionalityException("NtAlysChannelType doesn't need to implement this.");
        }

        public override IEnumerable<MetricSetState> GetMetrics(SubPopGatingJobRepository repo, int jobID, DateTime scanDateTime)
        {
            throw new IcNotExpectedFunctionalityException("NtAlysChannelType doesn't need to implement this.");
        }

        public override ObjectTransport GetObjects(BaseSubPopJobRepository repo, ImageStackIdentifierState id, bool includeBackground)
        {
            throw new IcNotExpectedFunctionalityException("NtAlysChannelType doesn't need to implement this.");
        }

        #endregion

        #region ChemoFunctions

        public override IEnumerable<MetricSetState> GetMetrics(ChemoJobRepository repo, int jobID, DateTime scanDateTime)
        {
            throw new IcNotExpectedFunctionalityException("NtAlysChannelType doesn't need to implement this.");
        }

        public override ObjectTransport GetObjects(ChemoJobRepository repo, ImageStackIdentifierState id, bool includeBackground)
        {
            throw new IcNotExpectedFunctionalityException("NtAlysChannelType doesn't need to implement this.");
        }

        /// <summary>
        /// Declared virtual rather than override, and typed IPhaseMetricsEditable. A subclass may
        /// override it; otherwise every call throws.
        /// </summary>
        public virtual IPhaseMetricsEditable GetChemoMetrics(JobTasks tasks)
        {
            throw new IcNotExpectedFunctionalityException("NtAlysChannelType doesn't need to implement this.");
        }

        /// <summary>
        /// JsonIgnore keeps Newtonsoft.Json from reading this throwing getter while serializing a
        /// channel type.
        /// </summary>
        [JsonIgnore]
        public override string ChemoObjectsTableName
        {
            get
            {
                throw new IcNotExpectedFunctionalityException("NtAlysChannelType doesn't need to implement this.");
            }
        }

        #endregion

        #region SwFunctions

        public override IEnumerable<MetricSetState> GetMetrics(SwJobRepository repo, int jobID, DateTime scanDateTime)
        {
            throw new IcNotExpectedFunctionalityException("NtAlysChannelType doesn't need to implement this.");
        }

        public override ObjectTransport GetObjects(SwJobRepository repo, ImageStackIdentifierState id, bool includeBackground)
        {
            throw new IcNotExpectedFunctionalityException("NtAlysChannelType doesn't need to implement this.");
        }
        #endregion

        #region AtpFunctions
        public override IEnumerable<MetricSetState> GetMetrics(AtpJobRepository repo, int jobID, DateTime scanDateTime)
        {
            // Both ATP overloads throw AtpNotImplementedException rather than
            // IcNotExpectedFunctionalityException, so a handler catching one type will not catch
            // the other.
            throw new AtpNotImplementedException("This AlysChannelType doesn't implement this ATP method");

        }

        public override ObjectTransport GetObjects(AtpJobRepository repo, ImageStackIdentifierState id, bool includeBackground)
        {
            throw new AtpNotImplementedException("This AlysChannelType doesn't implement this ATP method");
        }
        #endregion

        #region AlysChannelTypeOverrides
        public override bool IsAnalyzed(ProcDef pd)
        {
            // Any ProcDef that is not an NtProcDef, including null, gives false without calling
            // into the subclass.
            var pdN = pd as NtProcDef;
            if (pdN == null)
            {
                return false;
            }
            // pdN has static type NtProcDef, so overload resolution picks the abstract
            // IsAnalyzed(NtProcDef). Passing pd instead would call this method again and recurse
            // without end.
            return IsAnalyzed(pdN);
        }

        public override bool MakesMask(ProcDef pd)
        {
            // Returns true for every argument, including null and non-Nt definitions, unlike
            // IsAnalyzed.
            return true;
        }


        public override string GetObjectNameFromContext(IProcDefObjectNameContext context)
        {
            // Returns null for every context, so callers get no name from this route.
            return null;
        }

        public override string GetObjectName(CubeColorSet colors)
        {
            // The cube color set is not consulted.
            return FriendlyName;
        }

        /// <summary>
        /// Marked JsonIgnore because its getter throws. Reading it outside serialization still
        /// throws.
        /// </summary>
        [JsonIgnore]
        public override MetricChannel MetricChannel
        {
            get
            {
                throw new IcNotExpectedFunctionalityException("NtAlysChannelType doesn't need to implement this.");
            }
        }
        #endregion
    }
}
