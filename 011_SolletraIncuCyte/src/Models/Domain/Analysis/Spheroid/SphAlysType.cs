/*
 * Describes the spheroid analysis type, which supplies its identity, names and description plus
 * factories for its processing definition, job state, previewer and archive table layout. It also
 * produces the job image types a spheroid job yields, adding a bright-field mask type ahead of the
 * inherited ones when phase analysis is enabled. Engine versions come from the spheroid entry of
 * the version repository, each one passed through Convert.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid
{
    public class SphAlysType : BaseSphAlysType
    {
        public override JobTypeCode TypeCode
        {
            get { return JobTypeCode.Spheroid; }
        }

        public override string DisplayName
        {
            get { return "Spheroid"; }
        }

        public override string DebugName
        {
            get { return "Sph"; }
        }

        /// <summary>
        /// Always builds a SphProcDef from the stack set, name, user and build type.
        /// </summary>
        public override ProcDef NewProcDef(ProcDefImageStackSet stackSet, string procDefName, User user, Creation.ImageChannelSelections channelSelections, BuildType buildType)
        {
            return new SphProcDef(stackSet, procDefName, user, buildType);
        }

        public override JobState CreateNewEmptyJobState()
        {
            return new SphJobState();
        }

        /// <summary>
        /// Each read returns a new SphFactory, so callers do not share a factory instance.
        /// </summary>
        public override JobTypeFactory Factory
        {
            get { return new SphFactory(); }
        }

        public override JobPreviewer CreatePreviewer(IPreviewerServices pServices, IScanVesselImageServices sviServices, IJobImageFactory jiFactory, ITaskProcessorFactory tpFactory)
        {
            return new SphPreviewer(pServices, tpFactory, jiFactory, sviServices);
        }

        public override IEnumerable<IJobVersion> EngineVersions
        {
            // The query is deferred, so the repository is read each time the sequence is
            // enumerated.
            get { return VersionRepository.Spheroid.SupportedVersions.Select(jv => Convert(jv)); }
        }

        public override ArchivingTableDefUnions GetArchivingTableDefUnions()
        {
            return ArchivingTableDefUnions.CreateSph();
        }

        /// <summary>
        /// As an iterator, the cast and the assertion run only when enumeration starts. A
        /// definition of another type fails the assertion at that point.
        /// </summary>
        public override IEnumerable<JobImageType> CreateJobImageTypes(ProcDef pdef, Job job)
        {
            var sph = pdef as SphProcDef;
            SnAssert.NotNull(sph);
            // Order matters to callers that rely on position: the mask type comes first, followed
            // by everything the base type yields.
            if (sph.AnalyzesPhase)
            {
                yield return new SphBrightFieldMaskType();
            }
            foreach (var jobImageType in base.CreateJobImageTypes(pdef, job))
            {
                yield return jobImageType;
            }
        }

        public override string BehavioralDescription
        {
            get { return "Quantify brightfield and fluorescent spheroid growth and shrinkage.";}
        }
    }
}
