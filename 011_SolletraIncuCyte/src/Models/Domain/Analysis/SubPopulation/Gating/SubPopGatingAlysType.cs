/*
 * Describes cell-by-cell classification as a job type: fixed capability flags, the job processor,
 * engine versions, and the image types a job produces. The key-value mask types come from the
 * processing definition's gates. One gate yields two high/low classes and two gates yield four
 * combined classes. Each class is then turned into a display mask with an icon, a name, a class ID
 * and a colour taken in order from a shared colour table. Several base-class operations (preview,
 * creating a new processing definition, archiving unions, background data) throw
 * IcNotExpectedFunctionalityException instead of returning a result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using VelveVo.Processing;
using VelveVo.SubPopGating;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Selections;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Planes;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.Validation;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating
{
	//Our basic cell-by-cell class type
	public class SubPopGatingAlysType : JobType
	{
		public override JobTypeCode TypeCode
		{
			get { return JobTypeCode.SubPopGating; }
		}

		public override string DisplayName
		{
			get { return "Cell-by-Cell Classification"; }
		}

		public override string DebugName
		{
			get { return "CbC Classification"; }
		}

		public override string BehavioralDescription
		{
			get { return null; }
		}

		public override JobState CreateNewEmptyJobState()
		{
			return new SubPopGatingJobState();
		}

		public override JobTypeFactory Factory
		{
			get { return new SubPopGatingFactory(); }
		}

		public override ProcDef NewProcDef(ProcDefImageStackSet stackSet, string procDefName, User user, ImageChannelSelections channelSelections, Devices.BuildTypes.BuildType buildType)
		{
			throw new IcNotExpectedFunctionalityException();
		}

		/// <summary>
		/// Any switched-on channel is enough here; the acquisition type code is not consulted.
		/// </summary>
		public override bool HasRequiredImageChannels(IEnumerable<Solletra.IncuCyte.Models.Domain.Images.Channels.IImageChannel> channels, Acquisition.AcquisitionTypeCode atc)
		{
			return HasAnyOnImageChannels(channels);
		}

		public override DescribedBooleanResult HasRequiredImageChannels(ImageChannelSelections imgChannels, Cube cube)
		{
			// Reduces the selections to yes/no flags per colour channel and phase, then passes if
			// any one of them is set; the cube is not consulted.
			var selections = GetBasicChannelSelections(imgChannels);

			return HasRequiredImageChannelsAny(selections.C1Yes, selections.C2Yes, selections.C3Yes, selections.PhaseYes);
		}

		public override JobPreviewer CreatePreviewer(IPreviewerServices pServices, IScanVesselImageServices sviServices, IJobImageFactory jiFactory, ITaskProcessorFactory tpFactory)
		{
			throw new IcNotExpectedFunctionalityException();
		}

		public override bool SupportsCustomMetrics
		{
			get { return true; }
		}

		public override IJobProcessor CreateJobProcessor(IAllJobProcessorServices s, ITaskProcessorFactory f, int jobID, User u, JobProcessorSettings settings)
		{
            return new Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs.SubPopGatingJobProcessor(s, f, jobID, u, settings);
		}

		public override IEnumerable<IJobVersion> EngineVersions
		{
            
			// Each version the gating engine repository reports as supported is mapped through the
			// base Convert into an IJobVersion, lazily on enumeration.
			get { return VelveVo.Processing.VersionRepository.SubPopulationGating.SupportedVersions.Select(jv => Convert(jv)); }
		}

		public override bool IsRetrainingRequired(int trainedVersionID, int versionID)
		{
			// Returns false for every pair of trained and current version IDs.
			return false;
		}

		public override bool IsPhaseRequired
		{
			get { return true; }
		}

		public override bool SupportsPhaseForProcessing
		{
			get { return true; }
		}

		public override bool SupportsColorsForProcessing
		{
			get { return false; }
		}

		public override bool ShowInLicensesReport
		{
			get { return false; }
		}

		public override bool SupportsPhaseTraining
		{
			get { return false; }
		}

		public override PhaseModelType DefaultPhaseModelType
		{
			get
			{
				return null;
			}
		}

		public override bool IsTopHatAvailable
		{
			get
			{
				return true;
			}
		}

		public override bool IsValidJobType(IEnumerable<JobType> licensedJobTypes)
		{
			return true;
		}

		public override bool IsDualPlaneAnalysis
		{
			get { return false; }
		}

		public override ArchivingTableDefUnions GetArchivingTableDefUnions()
		{
			throw new IcNotExpectedFunctionalityException();
		}

		public override bool ContributesArchivingTableDefUnions
		{
			get { return false; }
		}
        
		/// <summary>
		/// Reads the back-subtraction flags from the parent job's processing definition, not from
		/// pdef, and asserts it is a BaseSubPopProcDef. It yields one background image type per
		/// colour channel analysed with back-subtraction, in C1, C2, C3 order, so none are yielded
		/// when no channel uses it.
		/// </summary>
		public override IEnumerable<ColorBackgroundImageType> CreateBsImageTypes(Job job, ProcDef pdef)
		{
		    var procDef = job.ParentJob.ProcDef as BaseSubPopProcDef;
		    SnAssert.NotNull(procDef);

            if (procDef.AnalyzesC1WithBackSub)
            {
                yield return new C1BackgroundSinglePlaneImageType();
            }
            if (procDef.AnalyzesC2WithBackSub)
            {
                yield return new C2BackgroundSinglePlaneImageType();
            }
            if (procDef.AnalyzesC3WithBackSub)
            {
                yield return new C3BackgroundSinglePlaneImageType();
            }
        }

        /// <summary>
        /// Delegates to the gating engine's utility, so the numbering of classes is decided there
        /// from the five high/low flags.
        /// </summary>
        private int GetClassID(bool area, bool ecc, bool flr1, bool flr2, bool flr3)
        {
            return VelveVo.SubPopGating.Utils.getClassId(area, ecc, flr1, flr2, flr3);
        }


        /// <summary>
        /// Key is the gate, Value item1 Name of Class, Value item2 Metric
        /// </summary>
        public override IEnumerable<IDvKeyValueMaskImageType> CreateKeyValMaskTypes(ProcDef pdef, Scans.ScanVessel sv)
        {
            // This mask is always yielded first, before any per-class display masks, even if the
            // gate count check below then throws.
            yield return new SubPopGatingNotDisplayedHackMask();
            
            // The cast requires pdef to be a SubPopGatingProcDef. AllGates drops null gates, so an
            // empty list reaches the throwing branch.
            var gateList = ((SubPopGatingProcDef) pdef).AllGates;
            Dictionary<SubPopGate, Tuple<string, MetricClassification>> t = new Dictionary<SubPopGate, Tuple<string, MetricClassification>>();
            if (gateList.Count == 2)
            {
                t = GetCombinations(gateList[0], gateList[1]);
            }
            else if (gateList.Count == 1)
            {
                t = GetCombinations(gateList[0]);
            }
            else
            {
                throw new UnexpectedCaseException("Add code to make this dynamic");
            }

            // Advances once per class so each class takes the next colour from
            // SubPopGateMetricColors. With two gates, indices 0 to 3 are used.
            var colorIndx = 0;

            foreach (var key in t.Keys)
            {
                var metricName = t[key].Item1;
                var metricClass = t[key].Item2;
                Image icon = t[key].Item2.ToIcon();
                var g = key;
                var classID = GetClassID(g.Area, g.Eccentricity, g.FLR1MeanIntensity, g.FLR2MeanIntensity, g.FLR3MeanIntensity);
                var iconDesc = t[key].Item2.ToString();
                // The class ID from the engine is passed on plus one. For example, an engine ID of
                // 2 gives mask value 3.
                yield return new SubPopGatingDisplayMaskImageType(classID + 1, 1, icon, metricName, metricClass, IncuCyteConstants.SubPopGateMetricColors[colorIndx], iconDesc);
                colorIndx++;
            }
        }

      
        /// <summary>
        /// Specifically for combination when there is only 1 metric x
        /// </summary>
        public Dictionary<SubPopGate, Tuple<string, MetricClassification>> GetCombinations(SubPopGateDef xMetricGate)
        {
            // Builds the two classes for a single gate: all cells above the gate's threshold, and
            // all cells below it.
            var x = xMetricGate.GateMetricType;
            Dictionary<SubPopGate, Tuple<string, MetricClassification>> combinations =
                new Dictionary<SubPopGate, Tuple<string, MetricClassification>>();

            var highXName = xMetricGate.GatingHighThresholdName;
            var lowXName = xMetricGate.GatingLowThresholdName;

            //High x
            var highX = new SubPopGate();
            // Only the flag for this gate's metric is set. The other four flags keep whatever a
            // new SubPopGate starts with.
            ApplyTo(highX, x, true);
            combinations.Add(highX, new Tuple<string, MetricClassification>(highXName, MetricClassification.HighX));
            //Low x
            var lowX = new SubPopGate();
            ApplyTo(lowX, x, false);
            combinations.Add(lowX, new Tuple<string, MetricClassification>(lowXName, MetricClassification.LowX));

            return combinations;
        }

        /// <summary>
        /// Combinations when there are 2 metrics x and y
        /// </summary>
        public Dictionary<SubPopGate, Tuple<string, MetricClassification>> GetCombinations(SubPopGateDef xMetricGate, SubPopGateDef yMetricGate)
        {
            // Builds the four classes for two gates by crossing high/low of x with high/low of y.
            // Entries are added in the order HighXHighY, LowXHighY, HighXLowY, LowXLowY.
            var x = xMetricGate.GateMetricType;
            var y = yMetricGate.GateMetricType;

            Dictionary<SubPopGate, Tuple<string, MetricClassification>> combinations =
                new Dictionary<SubPopGate, Tuple<string, MetricClassification>>();

            var highXName = xMetricGate.GatingHighThresholdName;
            var lowXName = xMetricGate.GatingLowThresholdName;
            var highYName = yMetricGate.GatingHighThresholdName;
            var lowYName = yMetricGate.GatingLowThresholdName;

            //High X High Y
            string highXhighY = highXName + " & " + highYName;
            combinations.Add(CreateGate(x, true, y, true), new Tuple<string, MetricClassification>(highXhighY, MetricClassification.HighXHighY));
            //Low X High Y
            string lowXHighY = lowXName + " & " + highYName;
            combinations.Add(CreateGate(x, false, y, true), new Tuple<string, MetricClassification>(lowXHighY, MetricClassification.LowXHighY));
            //High X Low Y
            string highXLowY = highXName + " & " + lowYName;
            combinations.Add(CreateGate(x, true, y, false), new Tuple<string, MetricClassification>(highXLowY, MetricClassification.HighXLowY));
            //Low X Low Y
            string lowXLowY = lowXName + " & " + lowYName;
            combinations.Add(CreateGate(x, false, y, false), new Tuple<string, MetricClassification>(lowXLowY, MetricClassification.LowXLowY));

            return combinations;
        }

        /// <summary>
        /// Sets the x metric's flag first and then the y metric's flag on one fresh gate.
        /// </summary>
        private SubPopGate CreateGate(GatingMetricType t1, bool t1High, GatingMetricType t2, bool t2High)
        {
            SubPopGate gate = new SubPopGate();
            ApplyTo(gate, t1, t1High);
            ApplyTo(gate, t2, t2High);
            return gate;
        }

        /// <summary>
        /// Maps a metric type to the matching flag on the gate. None, or any type not listed,
        /// throws UnexpectedCaseException, and nothing is set.
        /// </summary>
        private void ApplyTo(SubPopGate g, GatingMetricType t, bool tHigh)
        {
            switch (t)
            {
                case GatingMetricType.Area:
                    g.Area = tHigh;
                    break;
                case GatingMetricType.Eccentricity:
                    g.Eccentricity = tHigh;
                    break;
                case GatingMetricType.FLR1MeanIntensity:
                    g.FLR1MeanIntensity = tHigh;
                    break;
                case GatingMetricType.FLR2MeanIntensity:
                    g.FLR2MeanIntensity = tHigh;
                    break;
                case GatingMetricType.FLR3MeanIntensity:
                    g.FLR3MeanIntensity = tHigh;
                    break;
                default:
                    throw new UnexpectedCaseException("UnSupported gating metric type");
            }
        }

        /// <summary>
        /// Asserts the definition is a SubPopGatingProcDef, then always yields exactly the phase
        /// mask and the gating mask, in that order, whatever the gates or channels.
        /// </summary>
        public override IEnumerable<JobImageType> CreateJobImageTypes(ProcDef pdef, Job job)
        {
            var procDef = pdef as SubPopGatingProcDef;
            SnAssert.NotNull(procDef);
          
            yield return new SubPopPhaseMaskImageType();
            yield return new SubPopGatingMaskImageType();

        }

        public override Fi16ImageList GetBackgroundDataFromResult(JobTaskResult result, ColorBackgroundImageType imageType, ProcDef pdef)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public override List<uint> GetBsSwellHistogramFromResult(JobTaskResult result, ColorBackgroundImageType colorBackgroundImageType, ProcDef procDef)
        {
            throw new IcNotExpectedFunctionalityException();
        }


        public override IEnumerable<ObjectiveMagnificationCode> ValidMagTypes
        {
            get
            {
                //For now restrict to 20X
                yield return ObjectiveMagnificationCode.x20;
            }
        }

        /// <summary>
        /// No checks are made, so any stack set is accepted.
        /// </summary>
        public override void AssertStackSet(ProcDefImageStackSet aStackSet)
        {
        }

        /// <summary>
        /// Together with AllowsProcDefEdit, this reports that definitions of this type cannot be
        /// saved, saved as, or edited.
        /// </summary>
        public override bool AllowsProcDefSaveAndSaveAs
        {
            get
            {
                return false;
            }
        }

        public override bool AllowsProcDefEdit
        {
            get
            {
                return false;
            }
        }

        public override bool HasClassifications
        {
            get { return true; }
        }

        public override IEnumerable<IcPlane> SupportedPlanes
        {
            get
            {
                // Only the single plane is supported, which matches IsDualPlaneAnalysis being
                // false.
                yield return IcPlaneCode.Single.ToIcPlane();
            }
        }
    }
}
