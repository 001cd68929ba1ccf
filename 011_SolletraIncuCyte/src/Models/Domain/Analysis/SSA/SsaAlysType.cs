using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Collections;
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Apis.Admin.Plugins.Alys;
using Solletra.IncuCyte.Apis.Kol;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.StateDbCreation.Dtos;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.StateDbRetrieval;
using Solletra.IncuCyte.Models.Domain.Analysis.InputOutput.Export.ConfluenceXml.Generators;
using Solletra.IncuCyte.Models.Domain.Analysis.InputOutput.Export.SystemInfos;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.SSA;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor.ChannelFeatures;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor.MetricFunctions;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor.Objects;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.RowTypes;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;
using Solletra.IncuCyte.Models.Domain.Computing;
using Solletra.IncuCyte.Models.Domain.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Devices.SystemInfo;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.SSA;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Selections;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.InputOutput.Export.ConfluenceXml;
using Solletra.IncuCyte.Models.Domain.InputOutput.Import.Kol;
using Solletra.IncuCyte.Models.Domain.InputOutput.Reports.BaildGenerators;
using Solletra.IncuCyte.Models.Domain.InputOutput.Serialization;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.InputOutput.CustomMetrics.Native;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor.ChannelFeatures;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor.MetricFunctions;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor.SubProcessor;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskChecksPlugin;
using Statistics=Solletra.IncuCyte.Models.Domain.Common.Statistics;
using Solletra.IncuCyte.Models.Domain.Plugins;
using Solletra.IncuCyte.Models.Domain.Analysis.Debug.PreSearchJob;
using Solletra.IncuCyte.Validation;
using VelveVo.Exceptions;
using VelveVo.IncuCyte;
using VelveVo.Processing;
using Solletra.IncuCyte.Models.Domain.Images.Drawing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Common;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Masks;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.All;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.InputOutput.Model;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor.ChannelFeatures.PhaseCount;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Apis.Admin.DeviceManagement;
using Solletra.IncuCyte.Apis.Tools.Archives.JobReimporter;
using Solletra.IncuCyte.Apis.Tools.Archives.JobRedefinition;
using Solletra.IncuCyte.Models.Domain.Analysis.Classification;
using Solletra.IncuCyte.Models.Domain.Analysis.Create.ExtractionTemplates;
using Solletra.IncuCyte.Models.Domain.Analysis.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Attrition;
using Solletra.IncuCyte.Models.Domain.Analysis.RuleChecks;
using Solletra.IncuCyte.Models.Domain.Analysis.Validation.KeepOuts;
using Solletra.IncuCyte.Models.Domain.Archiving.Datasets.Jobs.Tasks.Sets;
using Solletra.IncuCyte.Models.Domain.Archiving.Exports.Data;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.Migration;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Maps;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Tables;
using Solletra.IncuCyte.Models.Domain.Computing.Compression;
using Solletra.IncuCyte.Models.Domain.Computing.DiskStorage;
using Solletra.IncuCyte.Models.Domain.Computing.Edge;
using Solletra.IncuCyte.Models.Domain.Computing.SharedMemory;
using Solletra.IncuCyte.Models.Domain.Computing.Systems;
using Solletra.IncuCyte.Models.Domain.Computing.Transactions;
using Solletra.IncuCyte.Models.Domain.Dal.Exports;
using Solletra.IncuCyte.Models.Domain.Dal.Viewmodels;
using Solletra.IncuCyte.Models.Domain.Image.Transformations;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.CuratedMetric;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.DeepView.Containers;
using Solletra.IncuCyte.Models.Domain.Images.Drawing.Lazy.Blenders;
using Solletra.IncuCyte.Models.Domain.Images.InspectionDataSources;
using Solletra.IncuCyte.Models.Domain.Images.Keys;
using Solletra.IncuCyte.Models.Domain.Images.Locales;
using Solletra.IncuCyte.Models.Domain.Images.Morphology;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Images.Specs;
using Solletra.IncuCyte.Models.Domain.InputOutput.Serialization.BsonSchema;
using Solletra.IncuCyte.Models.Domain.Jobs.AlysChannelBackgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.ILT;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes.Selectors;
using Solletra.IncuCyte.Models.Domain.Jobs.InputOutput.CustomMetrics;
using Solletra.IncuCyte.Models.Domain.Jobs.InputOutput.JobTargetCompartments.ProcDefIntersections;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Debug;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Debug.Selectors;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Debug.Upgrades;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Masks.ManuallyCurated;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Masks.Monitors;
using Solletra.IncuCyte.Models.Domain.Jobs.NucleusAssociations;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.Editors;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcessReplay;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcessReplay.HopperCommands.SegmentColorCommands;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcessReplay.HopperCommands.Shared;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcessReplay.Instrumentation;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ChanneLengths;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor.ChannelFeatures.Gmdl;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor.ChannelFeatures.Pmdl;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor.ChannelFeatures.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor.MetricFunctions.ReagentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor.MetricFunctions.UpdateMetricsPostQc;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor.Objects;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor.PhaseCount;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor.SubProcessor;
using Solletra.IncuCyte.Models.Domain.Jobs.Tasks.Spec.Color;
using Solletra.IncuCyte.Models.Domain.Jobs.Tasks.Spec.Span;
using Solletra.IncuCyte.Models.Domain.Migration.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Plugins.Legacy;
using Solletra.IncuCyte.Models.Domain.Plugins.ManifestClearance;
using Solletra.IncuCyte.Models.Domain.Plugins.Metrics.Infos.Functions.Sets;
using Solletra.IncuCyte.Models.Domain.Plugins.Metrics.Values;
using Solletra.IncuCyte.Models.Domain.Planes;
using Solletra.IncuCyte.Models.Domain.Redefinition;
using Solletra.IncuCyte.Models.Domain.Redefinition.ChannelLengths;
using Solletra.IncuCyte.Models.Domain.Redefinition.Metrics;
using Solletra.IncuCyte.Models.Domain.Redefinition.ProcDefDiffs;
using Solletra.IncuCyte.Models.Domain.Redefinition.ProcDefDiffs.ChanneLengths;
using Solletra.IncuCyte.Models.Domain.Redefinition.ProcDefDiffs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Redefinition.Replaying;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Scans.Cache;
using Solletra.IncuCyte.Models.Domain.Scans.Extracted;
using Solletra.IncuCyte.Models.Domain.Users.Layouts;
using Solletra.IncuCyte.Models.Domain.Wells;
using VelveVo.Hopper;
using VelveVo.Hopper.Arguments;
using VelveVo.IncuCyte.ChannelsUi;
using VelveVo.IncuCyte.ChannelsUi.ColorLink;
using VelveVo.IncuCyte.ChannelsUi.PhaseLink;
using VelveVo.Processing.Async;
using VelveVo.Processing.Async.Messages;
using VelveVo.ProcessObserving;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans.Metrics;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs;
using Solletra.IncuCyte.Exceptions;
using Solletra.IncuCyte.Models.Domain.Jobs.JobDataSets;
using Solletra.IncuCyte.Models.Domain.Jobs.JobDataSets.Channels;
using Solletra.IncuCyte.Models.Domain.Jobs.JobDataSets.Column;
using Solletra.IncuCyte.Models.Domain.Jobs.JobDataSets.Domain;
using Solletra.IncuCyte.Models.Domain.Jobs.JobDataSets.File;
using Solletra.IncuCyte.Models.Domain.Jobs.JobDataSets.InputOutput.Import;
using Solletra.IncuCyte.Models.Domain.Jobs.JobDataSets.Object;
using Solletra.IncuCyte.Models.Domain.Jobs.JobDataSets.Site;
using Solletra.IncuCyte.Models.Domain.Jobs.JobDataSets.Vessel;
using Solletra.IncuCyte.Models.Domain.Jobs.JobDataSets.Well;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds.Adherent;
using Solletra.IncuCyte.Models.Domain.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs.Tasks.Spec;
using Solletra.IncuCyte.Models.Domain.Jobs.Tasks.Spec.Given;
using Solletra.IncuCyte.Models.Domain.Plugins.Metrics;
using Solletra.IncuCyte.Models.Domain.Plugins.Metrics.CellHealth;
using Solletra.IncuCyte.Models.Domain.Plugins.Metrics.CellType;
using Solletra.IncuCyte.Models.Domain.Plugins.Metrics.Defaults;
using Solletra.IncuCyte.Models.Domain.Plugins.Metrics.Infos;
using Solletra.IncuCyte.Models.Domain.Plugins.Metrics.Infos.Functions;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Time;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Wells;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor.ChannelFeatures.Ilt;
using Solletra.IncuCyte.Models.Domain.Analysis.Debug.PreSearchJob.Async;
using Solletra.Errors;
using Solletra.Validation;
using Newtonsoft.Json;
using VelveVo.IncuCyte.Hopper;
using Solletra.IncuCyte.Apis.Tools.Archives.RangeJoinTool;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics.Upgrades;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.InputOutput.CustomMetrics.Native.Sets;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor.ChannelFeatures.SubProcess;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor.MetricFunctions;
using Solletra.IncuCyte.Models.Domain.Jobs.Tasks.Spec.Geometry;
using Solletra.IncuCyte.Validation;
using Solletra.Math.Descriptive;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA
{
    public class SsaAlysType : JobType {

        bool _anyColorSna;

        public override JobTypeCode TypeCode => JobTypeCode.Ssa;
        public override String DisplayName => "Neuronal Activity";

        public override String DebugName => "Sna";

        public override String BehavioralDescription => "Quantify the dynamics of neuronal activity in mono or co-culture models over time";

        public override JobState CreateNewEmptyJobState() {
            return new SsaJobState();
        }

        /// <summary>
        /// A new factory is created on every access.
        /// </summary>
        public override JobTypeFactory Factory => new SsaFactory();

        public override ProcDef NewProcDef(ProcDefImageStackSet stackSet, String procDefName, User user, ImageChannelSelections channelSelections, BuildType buildType) {
            var pdef = new SsaProcDef(stackSet, procDefName, user, buildType);
            return pdef;
        }

        /// <summary>
        /// Channel contents are not checked here; any spontaneous synaptic activity acquisition is
        /// accepted.
        /// </summary>
        public override bool HasRequiredImageChannels(IEnumerable<IImageChannel> channels, AcquisitionTypeCode atc) {
            return atc == AcquisitionTypeCode.SpontaneousSynapticActivity;
        }

        /// <summary>
        /// Records whether the movie player reports any-color capability; the flag is stored per
        /// instance.
        /// </summary>
        public override void HandleKolFeatures(IAnalysisCreationWizardApi api) {
            _anyColorSna = api.DeepViewDemoApi().MoviePlayerApi().SnaAnyColorCapable();
        }

        /// <summary>
        /// Picks the first selected basic channel in the order C1, C2, C3 and requires that its
        /// cube color is also selected for analysis. For example, with C1 and C3 both selected,
        /// only Color1 is checked. The asserts require at least one selected channel and at least
        /// one cube color, and a null color for the chosen slot fails the assert.
        /// </summary>
        public override DescribedBooleanResult HasRequiredImageChannels(ImageChannelSelections imgChannels, Cube cube) {
            var basicChannels = GetBasicChannelSelections(imgChannels);
            var acqType = AcquisitionTypeCode.SpontaneousSynapticActivity.ToAcquisitionType();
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
            if (!basicChannels.IsCubeColorSelected(cube, color)) {
                // The failure carries a user-facing message naming the missing cube color, plus a
                // short title.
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
        /// Engine versions are taken from the SSA version repository entries each time this is
        /// read.
        /// </summary>
        public override IEnumerable<IJobVersion> EngineVersions => VersionRepository.SSA.SupportedVersions.Select(jv=>Convert(jv));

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
		/// Valid whatever licensed types are passed, consistent with RequiresLicense being false.
		/// </summary>
		public override bool IsValidJobType(IEnumerable<JobType> licensedJobTypes) {
            return true;
        }

        public override bool IsDualPlaneAnalysis => false;

        public override ArchivingTableDefUnions GetArchivingTableDefUnions() {
            return ArchivingTableDefUnions.CreateSsa();
        }

        /// <summary>
        /// Always throws, so callers must not ask this job type for background image types. The two
        /// background getters below always return null for the same reason.
        /// </summary>
        public override IEnumerable<ColorBackgroundImageType> CreateBsImageTypes(Job job, ProcDef pdef) {
            throw new UnexpectedCaseException("SNA doesn't produce background images");
        }

        /// <summary>
        /// A keep-out mask type exists only for all-well acquisitions; otherwise the sequence is
        /// empty.
        /// </summary>
        public override IEnumerable<IDvKeyValueMaskImageType> CreateKeyValMaskTypes(ProcDef pdef, ScanVessel sv) {
            if (sv.AcquisitionType().AllWell) {
                yield return new AllWellKeepoutMaskImageType();
            }
        }

        public override IEnumerable<JobImageType> CreateJobImageTypes(ProcDef pdef, Job job) {
            var alyspDef = pdef as SsaProcDef;
            SnAssert.NotNull(alyspDef);
            // Yields a single mask type built from the first analyzed core color channel. A proc
            // def that is not an SsaProcDef fails the assert before this.
            yield return pdef.AnalyzedCoreColorChannels.First().CreateSsaMaskType();
        }

        public override Fi16ImageList GetBackgroundDataFromResult(JobTaskResult result, ColorBackgroundImageType imageType, ProcDef pdef) {
            return null;
        }

        public override List<uint> GetBsSwellHistogramFromResult(JobTaskResult result, ColorBackgroundImageType colorBackgroundImageType, ProcDef procDef) {
            return null;
        }

        /// <summary>
        /// Only the single plane is supported.
        /// </summary>
        public override IEnumerable<IcPlane> SupportedPlanes {
            get {
				yield return IcPlaneCode.Single.ToIcPlane();
            }
        }
    }
}
