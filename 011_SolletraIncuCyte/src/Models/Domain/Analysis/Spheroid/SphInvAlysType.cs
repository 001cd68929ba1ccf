/*
 * Concrete spheroid invasion job type. It supplies its identity, 4x as the only objective, engine
 * versions from the repository and the invasion archiving table unions. It returns fresh proc
 * defs, job states, factories and previewers on each request. It enables custom metrics, which the
 * spheroid base disables, and places two bright-field invasion masks ahead of the base color
 * masks.
 */
using VelveVo.Processing;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Previews;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.ImageTypes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid
{
    public class SphInvAlysType : BaseSphAlysType
    {
        public override JobTypeCode TypeCode => JobTypeCode.SpheroidInvasion;
        public override string DisplayName => "Spheroid Invasion";
        public override string DebugName => "SphInv";
        /// <summary>
        /// The channel selections are not used; each call returns a new SphInvProcDef.
        /// </summary>
        public override ProcDef NewProcDef(ProcDefImageStackSet stackSet, string procDefName, User user,
            ImageChannelSelections channelSelections, BuildType buildType)
        {
            return new SphInvProcDef(stackSet, procDefName, user, buildType);
        }

        public override JobState CreateNewEmptyJobState()
        {
            return new SphInvJobState();
        }
        /// <summary>
        /// Expression-bodied, so every read of Factory constructs a new SphInvFactory.
        /// </summary>
        public override JobTypeFactory Factory => new SphInvFactory();
        public override JobPreviewer CreatePreviewer(IPreviewerServices pServices, IScanVesselImageServices sviServices,
            IJobImageFactory jiFactory,
            ITaskProcessorFactory tpFactory)
        {
            // The previewer's constructor takes the services in a different order from this
            // method's parameters: the task processor factory comes second and the image services
            // last.
            return new SphInvPreviewer(pServices, tpFactory, jiFactory, sviServices);
        }

        /// <summary>
        /// Re-evaluated on each enumeration, converting every supported invasion version through
        /// Convert.
        /// </summary>
        public override IEnumerable<IJobVersion> EngineVersions => VersionRepository.SpheroidInvasion.SupportedVersions.Select(jv => Convert(jv));

        public override IEnumerable<ObjectiveMagnificationCode> ValidMagTypes
        {
            get
            {
                yield return ObjectiveMagnificationCode.x04;
            }
        }

        public override ArchivingTableDefUnions GetArchivingTableDefUnions()
        {
            return ArchivingTableDefUnions.CreateSphInv();
        }

        public override IEnumerable<JobImageType> CreateJobImageTypes(ProcDef pdef, Job job)
        {
            // The proc def must be a SphInvProcDef; the cast and the assertion run on first
            // enumeration.
            SphInvProcDef procDef = pdef as SphInvProcDef;
            SnAssert.NotNull(procDef);

            if (procDef.AnalyzesPhase)
            {
                yield return new SphInvWholeObjectBrightFieldMaskType();
                yield return new SphInvInvadingCellsBrightFieldMaskType();
            }
            
            // Base masks follow, so a proc def that analyzes phase and also masks C1 yields the
            // whole-object mask, then the invading-cells mask, then the C1 mask.
            foreach (JobImageType type in base.CreateJobImageTypes(pdef, job))
            {
                yield return type;
            }
        }

        public override bool SupportsCustomMetrics => true;

        public override string BehavioralDescription => "Quantify brightfield and fluorescent spheroid invasion.";
    }
}
