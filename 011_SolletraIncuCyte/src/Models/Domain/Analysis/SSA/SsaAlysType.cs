/*
 * Defines one analysis job type and answers the analysis framework's questions about it. It
 * returns fixed capability flags and builds the job state, factory, procedure definition,
 * previewer and job processor for its type code. It also checks whether a channel selection can
 * run this analysis and lists the image types a job produces. Only a mask for the first analyzed
 * color channel is produced, plus a keep-out mask for all-well acquisitions. The one mutable piece
 * of state is a flag that HandleKolFeatures sets on the instance, so its value depends on whether
 * that call has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Collections;
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.SSA;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.SSA;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Selections;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using VelveVo.Processing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Planes;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.Validation;
using Newtonsoft.Json;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA
{
    public class SsaAlysType : JobType {

        /// <summary>
        /// Written only by HandleKolFeatures from the wizard API's movie-player capability, so it
        /// stays false on an instance where that method never ran.
        /// </summary>
        bool _anyColorSna;

        public override JobTypeCode TypeCode => JobTypeCode.Ssa;
        public override String DisplayName => "Neuronal Activity";

        public override String DebugName => "Sna";

        public override String BehavioralDescription => "Quantify the dynamics of neuronal activity in mono or co-culture models over time";

        public override JobState CreateNewEmptyJobState() {
            return new SsaJobState();
        }

        /// <summary>
        /// Each read builds a new SsaFactory, so two reads never return the same instance.
        /// </summary>
        public override JobTypeFactory Factory => new SsaFactory();

        /// <summary>
        /// The channel selections are not passed on; the procedure definition is built from the
        /// stack set, name, user and build type only.
        /// </summary>
        public override ProcDef NewProcDef(ProcDefImageStackSet stackSet, String procDefName, User user, ImageChannelSelections channelSelections, BuildType buildType) {
            var pdef = new SsaProcDef(stackSet, procDefName, user, buildType);
            return pdef;
        }

        /// <summary>
        /// The decision rests on the acquisition type code alone. The channel list is ignored, so
        /// any list passes when atc is SpontaneousSynapticActivity.
        /// </summary>
        public override bool HasRequiredImageChannels(IEnumerable<IImageChannel> channels, AcquisitionTypeCode atc) {
            return atc == AcquisitionTypeCode.SpontaneousSynapticActivity;
        }

        public override void HandleKolFeatures(IAnalysisCreationWizardApi api) {
            _anyColorSna = api.DeepViewDemoApi().MoviePlayerApi().SnaAnyColorCapable();
        }

        /// <summary>
        /// Picks the first selected basic channel in the order C1, C2, C3 and requires its cube
        /// color to be selected. For example, with C1 off and C2 and C3 on, Color2 is checked and
        /// Color3 is never looked at. A failure carries a message naming that color's display name
        /// for the acquisition type; success has null descriptions.
        /// </summary>
        public override DescribedBooleanResult HasRequiredImageChannels(ImageChannelSelections imgChannels, Cube cube) {
            var basicChannels = GetBasicChannelSelections(imgChannels);
            var acqType = AcquisitionTypeCode.SpontaneousSynapticActivity.ToAcquisitionType();
            // Precondition: at least one basic channel is selected and the cube has at least one
            // color. Without the first check, the else branch below would fall through to Color3
            // even with nothing selected.
            SnAssert.IsTrue(imgChannels.Basic.C1Yes || imgChannels.Basic.C2Yes || imgChannels.Basic.C3Yes);
            SnAssert.IsTrue(cube.Colors.All.Any());
            CubeColor color;
            if (imgChannels.Basic.C1Yes) {
                color = cube.Colors.Color1;
            } else if (imgChannels.Basic.C2Yes) {
                color = cube.Colors.Color2;
            } else {
                color = cube.Colors.Color3;
            }
            SnAssert.NotNull(color);
            // The check uses the basic selections from GetBasicChannelSelections, not the raw
            // imgChannels that chose the color.
            if (!basicChannels.IsCubeColorSelected(cube, color)) {
                return new DescribedBooleanResult(false, FriendlyName + " requires the analysis of " + acqType.GetCubeColorDisplayName(color) + ".", "Missing required channels");
            }
            return DescribedBooleanResult.CreateSuccessNullDescriptions();
        }

		public override JobPreviewer CreatePreviewer(IPreviewerServices pServices, IScanVesselImageServices sviServices, IJobImageFactory jiFactory, ITaskProcessorFactory tpFactory) {
			return new SsaPreviewer(pServices, tpFactory, jiFactory, sviServices);
        }

        public override bool SupportsCustomMetrics => false;

        public override IJobProcessor CreateJobProcessor(IAllJobProcessorServices s, ITaskProcessorFactory f, Int32 jobID, User u, JobProcessorSettings settings) {
            return new SsaJobProcessor(s, f, jobID, u, settings);
        }

        /// <summary>
        /// Select is lazy, so every enumeration converts the repository's supported versions again.
        /// </summary>
        public override IEnumerable<IJobVersion> EngineVersions => VersionRepository.SSA.SupportedVersions.Select(jv=>Convert(jv));

        /// <summary>
        /// Returns false for every pair of trained and current version IDs.
        /// </summary>
        public override bool IsRetrainingRequired(int trainedVersionID, int versionID) {
            return false;
        }

        public override bool SupportsPhaseForProcessing => false;
        public override bool SupportsColorsForProcessing => true;
        public override bool RequiresLicense => false;
        public override bool SupportsPhaseTraining => false;
        public override PhaseModelType DefaultPhaseModelType => null;
        public override bool IsTopHatAvailable => true;

		/// <summary>
		/// Accepts regardless of the licensed list, which agrees with RequiresLicense being false.
		/// </summary>
		public override bool IsValidJobType(IEnumerable<JobType> licensedJobTypes) {
            return true;
        }

        public override bool IsDualPlaneAnalysis => false;

        public override ArchivingTableDefUnions GetArchivingTableDefUnions() {
            return ArchivingTableDefUnions.CreateSsa();
        }

        /// <summary>
        /// Throws on any call, so callers must not ask this type for background images. The two
        /// background getters below return null instead.
        /// </summary>
        public override IEnumerable<ColorBackgroundImageType> CreateBsImageTypes(Job job, ProcDef pdef) {
            throw new UnexpectedCaseException("SNA doesn't produce background images");
        }

        /// <summary>
        /// This is an iterator, so sv is not read until enumeration. It yields the keep-out mask
        /// type only for all-well acquisitions and otherwise yields nothing.
        /// </summary>
        public override IEnumerable<IDvKeyValueMaskImageType> CreateKeyValMaskTypes(ProcDef pdef, ScanVessel sv) {
            if (sv.AcquisitionType().AllWell) {
                yield return new AllWellKeepoutMaskImageType();
            }
        }

        /// <summary>
        /// Being an iterator, the assert runs only on enumeration. First() throws if the procedure
        /// definition has no analyzed core color channel.
        /// </summary>
        public override IEnumerable<JobImageType> CreateJobImageTypes(ProcDef pdef, Job job) {
            var alyspDef = pdef as SsaProcDef;
            SnAssert.NotNull(alyspDef);
            yield return pdef.AnalyzedCoreColorChannels.First().CreateSsaMaskType();
        }

        public override Fi16ImageList GetBackgroundDataFromResult(JobTaskResult result, ColorBackgroundImageType imageType, ProcDef pdef) {
            return null;
        }

        public override List<uint> GetBsSwellHistogramFromResult(JobTaskResult result, ColorBackgroundImageType colorBackgroundImageType, ProcDef procDef) {
            return null;
        }

        /// <summary>
        /// Only the single plane is offered, which agrees with IsDualPlaneAnalysis being false.
        /// </summary>
        public override IEnumerable<IcPlane> SupportedPlanes {
            get {
				yield return IcPlaneCode.Single.ToIcPlane();
            }
        }
    }
}
