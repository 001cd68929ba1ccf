/*
 * Maps analysis procedure definitions between database entities and service state objects for
 * angiogenesis, neurite, sub-population, gating and ATP analyses, and also converts schedule
 * wells, vessel vertices and optics calibration tests. The Convert methods read an entity and
 * build a new state object: ApplyToState fills the shared procedure-definition fields first, then
 * the analysis-specific values are copied. The Apply overloads go the other way. Each first writes
 * the shared ProcDef through the ProcDefState overload, then copies the specific fields, creates
 * child definitions that are missing and, when a channel flag is off, sets the matching definition
 * ID to null. Gating conversions combine the job, its version and its gate rows with channel and
 * background-subtraction settings taken from a parent procedure definition.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Linq;

using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    public partial class IncuCyteDbTypeConverter
    {
        /// <summary>
        /// Returns null for a null entity. Otherwise the shared fields are filled from a.ProcDef,
        /// then the tube dimensions, segmentation definition, cube color and tube filter limits are
        /// copied. The cube color is resolved against the procedure definition's cube ID. Nucleus
        /// data is read only when the nucleus channel is on; otherwise it stays at the new state's
        /// defaults.
        /// </summary>
        public AngProcDefState ConvertAngProcDef(AngProcDef a)
        {
            if (a == null)
            {
                return null;
            }

            var angProcDefState = new AngProcDefState();
            // a.ProcDef must be set; it is read here and again for its CubeID below.
            ApplyToState(a.ProcDef, angProcDefState);
            angProcDefState.MaximumTubeWidth_um = a.MaximumTubeWidth_um;
            angProcDefState.MinimumBranchLength_um = a.MinimumBranchLength_um;
            angProcDefState.SegmentationEngDef = ConvertSegmentationDef(a.ColorSegmentationEngDef);
            angProcDefState.SizeAdjustment_pixels = a.SizeAdjustment_pixels;
            angProcDefState.CubeColor = Convert(a.ProcDef.CubeID, a.CubeColor);
            // Precondition: a.TubeFilter must be set, because each of its members is read directly
            // into a new AngTubeFiltersState.
            var atf = a.TubeFilter;
            angProcDefState.TubeFilters = new AngTubeFiltersState
            {
                MaxBranchPointCount = atf.MaxBranchPointCount,
                MaxLength_um = atf.MaxLength_um,
                MaxLengthPerNucleus_um = atf.MaxLengthPerNucleus_um,
                MaxMeanIntensity = atf.MaxMeanIntensity,
                MaxNuclei = atf.MaxNuclei,
                MaxWidth_um = atf.MaxWidth_um,
                MaxWidthUniformity = atf.MaxWidthUniformity,
                MinBranchPointCount = atf.MinBranchPointCount,
                MinLength_um = atf.MinLength_um,
                MinLengthPerNucleus_um = atf.MinLengthPerNucleus_um,
                MinMeanIntensity = atf.MinMeanIntensity,
                MinNuclei = atf.MinNuclei,
                MinWidth_um = atf.MinWidth_um,
                MinWidthUniformity = atf.MinWidthUniformity
            };

            // With the channel off, Nucleus and NucleusCubeColor are not assigned, so the two
            // colors are resolved only when they are used.
            if (a.NucleusChannelOn)
            {
                angProcDefState.Nucleus = ConvertColor(a.NucleusDef);
                angProcDefState.NucleusCubeColor = Convert(a.ProcDef.CubeID, a.NucleusCubeColor);
            }

            return angProcDefState;
        }

        /// <summary>
        /// Writes an angiogenesis state back into an existing entity. Casting source to
        /// ProcDefState selects the shared overload that updates sink.ProcDef;
        /// creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID and alysJobCopy are passed through to it
        /// unchanged. Child entities are reused when present and created only when null, so an
        /// update edits the existing rows in place.
        /// </summary>
        public void Apply(AngProcDefState source, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, AngProcDef sink, bool alysJobCopy)
        {
            Apply((ProcDefState)source, sink.ProcDef, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, alysJobCopy);
            sink.MaximumTubeWidth_um = source.MaximumTubeWidth_um;
            sink.MinimumBranchLength_um = source.MinimumBranchLength_um;
            // A new ColorSegmentationEngDef is attached only when none exists, so the Apply call
            // that follows always has a target.
            if (sink.ColorSegmentationEngDef == null)
            {
                sink.ColorSegmentationEngDef = new ColorSegmentationEngDef();
            }
            Apply(source.SegmentationEngDef, sink.ColorSegmentationEngDef);
            sink.SizeAdjustment_pixels = source.SizeAdjustment_pixels;
            // Only the ID of the cube color is stored on the entity; source.CubeColor must be
            // non-null.
            sink.CubeColorID = source.CubeColor.ID;

            // The tube filter follows the same reuse-or-create rule, and every limit below is
            // overwritten from the state.
            var ats = source.TubeFilters;
            if (sink.TubeFilter == null)
            {
                sink.TubeFilter = new AngTubeFilter();
            }

            sink.TubeFilter.MinLength_um = ats.MinLength_um;
            sink.TubeFilter.MaxLength_um = ats.MaxLength_um;
            sink.TubeFilter.MinMeanIntensity = ats.MinMeanIntensity;
            sink.TubeFilter.MaxMeanIntensity = ats.MaxMeanIntensity;
            sink.TubeFilter.MinBranchPointCount = ats.MinBranchPointCount;
            sink.TubeFilter.MaxBranchPointCount = ats.MaxBranchPointCount;
            sink.TubeFilter.MinWidth_um = ats.MinWidth_um;
            sink.TubeFilter.MaxWidth_um = ats.MaxWidth_um;
            sink.TubeFilter.MinWidthUniformity = ats.MinWidthUniformity;
            sink.TubeFilter.MaxWidthUniformity = ats.MaxWidthUniformity;
            sink.TubeFilter.MinNuclei = ats.MinNuclei;
            sink.TubeFilter.MaxNuclei = ats.MaxNuclei;
            sink.TubeFilter.MaxLengthPerNucleus_um = ats.MaxLengthPerNucleus_um;
            sink.TubeFilter.MinLengthPerNucleus_um = ats.MinLengthPerNucleus_um;


            // Nucleus on: the definition is reused or created, its cube color ID set and its
            // values copied. Nucleus off: only NucleusDefID is set to null, and NucleusCubeColorID
            // is left unchanged.
            if (source.NucleusOn)
            {
                if (sink.NucleusDef == null)
                {
                    sink.NucleusDef = new ColorEngDef();
                }

                sink.NucleusCubeColorID = source.NucleusCubeColor.ID;
                Apply(source.Nucleus, sink.NucleusDef);
            }
            else
            {
                sink.NucleusDefID = null;
            }
        }

        /// <summary>
        /// Returns null for a null entity. Phase neurites are converted when PhaseNeuritesOn is
        /// set. The color-neurite and nucleus definitions are considered only when the state's cube
        /// has at least one color, so a colorless cube leaves both null even if their flags are on.
        /// The nine tuning values at the end are copied in every case.
        /// </summary>
        public NtProcDefState ConvertNtProcDef(NtProcDef a)
        {
            if (a == null)
            {
                return null;
            }

            var ntProcDefState = new NtProcDefState();
            ApplyToState(a.ProcDef, ntProcDefState);
            // JobType is populated by ApplyToState, so this line has to follow it; the derived job
            // type is needed by ConvertPhase.
            var jobType = ntProcDefState.JobType.ToJobType();

            if (a.PhaseNeuritesOn)
            {
                ntProcDefState.PhaseNeurites = ConvertPhase(a.PhaseNeuritesDef, jobType);
            }
            // Cube here is the state's cube set by ApplyToState. Example: a cube whose Colors.All
            // is empty skips this block, so NeuritesCubeColor, ColorNeurites, NucleusCubeColor and
            // Nucleus keep their defaults.
            if (ntProcDefState.Cube.Colors.All.Any())
            {
                if (a.ColorNeuritesOn)
                {
                    ntProcDefState.NeuritesCubeColor = Convert(a.ProcDef.CubeID, a.NeuritesCubeColor);
                    ntProcDefState.ColorNeurites = ConvertColor(a.ColorNeuritesDef);
                }
                if (a.NucleusOn)
                {
                    ntProcDefState.NucleusCubeColor = Convert(a.ProcDef.CubeID, a.NucleusCubeColor);
                    ntProcDefState.Nucleus = ConvertColor(a.NucleusDef);
                }
            }
            ntProcDefState.PreFilterPhase = a.PreFilterPhase;
            ntProcDefState.NeuritesFilterPhase = a.NeuritesFilterPhase;
            ntProcDefState.NeuritesWidthPhase_um = a.NeuritesWidthPhase_um;
            ntProcDefState.NeuritesSensitivityPhase = a.NeuritesSensitivityPhase;
            ntProcDefState.MinCellsWidthPhase_um = a.MinCellsWidthPhase_um;
            ntProcDefState.MinCellsWidthColor_um = a.MinCellsWidthColor_um;
            ntProcDefState.NeuritesCoarseSensitivityColor = a.NeuritesCoarseSensitivityColor;
            ntProcDefState.NeuritesFineSensitivityColor = a.NeuritesFineSensitivityColor;
            ntProcDefState.NeuritesWidthColor_um = a.NeuritesWidthColor_um;

            return ntProcDefState;
        }

        /// <summary>
        /// Writes a neurite state back into an entity. The shared ProcDef is written first, then
        /// the tuning values. Each of the three optional sub-definitions follows the same rule: on
        /// means reuse or create, then copy; off means set its ID to null. Unlike ConvertNtProcDef,
        /// no cube color check is made here; only the three flags decide.
        /// </summary>
        public void Apply(NtProcDefState source, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, NtProcDef sink, bool alysJobCopy)
        {
            Apply((ProcDefState)source, sink.ProcDef, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, alysJobCopy);
            sink.PreFilterPhase = source.PreFilterPhase;
            sink.NeuritesFilterPhase = source.NeuritesFilterPhase;
            sink.NeuritesWidthPhase_um = source.NeuritesWidthPhase_um;
            sink.MinCellsWidthPhase_um = source.MinCellsWidthPhase_um;
            sink.NeuritesSensitivityPhase = source.NeuritesSensitivityPhase;
            sink.MinCellsWidthColor_um = source.MinCellsWidthColor_um;
            sink.NeuritesCoarseSensitivityColor = source.NeuritesCoarseSensitivityColor;
            sink.NeuritesFineSensitivityColor = source.NeuritesFineSensitivityColor;
            sink.NeuritesWidthColor_um = source.NeuritesWidthColor_um;

            if (source.PhaseNeuritesOn)
            {
                if (sink.PhaseNeuritesDef == null)
                {
                    sink.PhaseNeuritesDef = new PhaseEngDef();
                }
                // The phase copy also needs the job type and phaseModelID_icdb, which the color
                // definitions do not.
                Apply(source.PhaseNeurites, sink.PhaseNeuritesDef, source.JobType, phaseModelID_icdb);
            }
            else
            {
                sink.PhaseNeuritesDefID = null;
            }

            if (source.ColorNeuritesOn)
            {
                if (sink.ColorNeuritesDef == null)
                {
                    sink.ColorNeuritesDef = new ColorEngDef();
                }
                // source.NeuritesCubeColor must be non-null whenever ColorNeuritesOn is set,
                // because its ID is read directly.
                sink.ColorNeuritesCubeColorID = source.NeuritesCubeColor.ID;
                Apply(source.ColorNeurites, sink.ColorNeuritesDef);
            }
            else
            {
                sink.ColorNeuritesDefID = null;
            }

            if (source.NucleusOn)
            {
                if (sink.NucleusDef == null)
                {
                    sink.NucleusDef = new ColorEngDef();
                }

                // As with the neurite color, source.NucleusCubeColor must be non-null when
                // NucleusOn is set.
                sink.NucleusCubeColorID = source.NucleusCubeColor.ID;
                Apply(source.Nucleus, sink.NucleusDef);
            }
            else
            {
                sink.NucleusDefID = null;
            }
        }

        /// <summary>
        /// Convert WebApp "SubPop_ProcDef_IAR" to  Service "SubPopProcDefState"
        /// </summary>
        /// <param name="pd"></param>
        /// <returns></returns>
        public SubPopProcDefState ConvertSubPopProcDef(SubPopProcDef pd)
        {
            if (pd == null)
            {
                return null;
            }
            var state = new SubPopProcDefState();
            ApplyToState(pd.ProcDef, state);
            // The color engine definitions come from the ProcDefColors of the shared ProcDef, not
            // from the sub-population entity itself.
            state.ColorEngDefs = ToColorEngDefStateSet(pd.ProcDef.ProcDefColors);
            state.ObjectFilters = Convert(pd.SubPopObjectFilters);
            state.ObjectSize_um = pd.ObjectSize_um;
            state.SmoothingStrength = pd.SmoothingStrength;
            state.ObjectThreshold = pd.ObjectThreshold;
            state.EdgeSensitivity = pd.EdgeSensitivity;
            state.AdjustSize = pd.AdjustSize;
            return state;
        }

        /// <summary>
        /// Convert Service "SubPopProcDefState" back to WebApp "SubPop_ProcDef_IAR"
        /// </summary>
        /// <param name="source"></param>
        /// <param name="creatorUserId_PASS_NULL_FOR_UPDATE"></param>
        /// <param name="stackSetID"></param>
        /// <param name="sink"></param>
        /// <param name="alysJobCopy"></param>
        public void Apply(SubPopProcDefState source, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, SubPopProcDef sink, bool alysJobCopy)
        {
            // The shared ProcDef is written before the color definitions, and
            // ApplyColorEngDefStateSet writes into sink.ProcDef last. The object filters are
            // replaced by the result of Convert rather than updated field by field.
            Apply((ProcDefState)source, sink.ProcDef, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, alysJobCopy);
            sink.SubPopObjectFilters = Convert(source.ObjectFilters);
            sink.AdjustSize = source.AdjustSize;
            sink.ObjectSize_um = source.ObjectSize_um;
            sink.SmoothingStrength = source.SmoothingStrength;
            sink.ObjectThreshold = source.ObjectThreshold;
            sink.EdgeSensitivity = source.EdgeSensitivity;
            ApplyColorEngDefStateSet(source.ColorEngDefs, sink.ProcDef);
        }

        /// <summary>
        /// Convert AlysJob and its associated data tables, ProcDef etc
        /// to a SubPopGatingJobState
        /// </summary>
        /// <param name="job"></param>
        /// <param name="version"></param>
        /// <param name="procDef"></param>
        /// <param name="gates"></param>
        /// <param name="scope"></param>
        /// <param name="scanDateTimeScanPatterns"></param>
        /// <param name="parentJobState"></param>
        /// <param name="parentProcDef"></param>
        /// <returns></returns>
        public SubPopGatingJobState ConvertSubPopGatingJob(AlysJob job,
                                                 JobVersion version,
                                                 ProcDef procDef,
                                                 List<SubPopMetricGateDefs> gates,
                                                 ImageStackTimeSpaceScopeState scope,
                                                 List<DateTimeScanPatternPair> scanDateTimeScanPatterns,
                                                 JobState parentJobState,
                                                 Domain.Analysis.ProcDefs.ProcDef parentProcDef)
        {
            // The JobState cast selects the general ApplyTo overload, which fills the common job
            // fields from job, scope and scan patterns. ParentJobID and ParentJobType are then
            // taken from parentJobState, which must be non-null.
            var state = new SubPopGatingJobState();
            ApplyTo(job, scope, scanDateTimeScanPatterns, (JobState)state);
            state.Version = version;
            state.ProcDef = ConvertSubPopGatingDef(procDef,
                                                   gates,
                                                   parentProcDef);
            state.ParentJobID = parentJobState.ID;
            state.ParentJobType = parentJobState.JobType;
            return state;
        }

        /// <summary>
        /// Convert Gating procDef WebApp ProcDef to  Service SubPopGatingProcDefState for display 
        /// when viewing Alys Jobs, etc.
        /// </summary>
        /// <param name="pd"></param>
        /// <returns></returns>
        public SubPopGatingProcDefState ConvertSubPopGatingProcDef(ProcDef pd)
        {
            // Returns null for a null ProcDef. Each gate row is converted and placed by its axis.
            // If two rows share an axis, the later one overwrites the earlier. The AnalyzeColor
            // flags are OR-accumulated, so a flag becomes true once any gate measures that color
            // and is never reset. Example: an X gate on a color 1 metric and a Y gate on a color 2
            // metric give AnalyzeColor1 and AnalyzeColor2 true and AnalyzeColor3 false.
            // AnalyzePhase, ParentPhaseObjName and the background-subtraction flags are not set
            // here.
            if (pd == null)
            {
                return null;
            }

            var state = new SubPopGatingProcDefState();

            ApplyToState(pd, state);

            foreach (var mg in pd.SubPopMetricGateDefs)
            {
                // ConvertGateDef returns null only for a null row, so each element of
                // SubPopMetricGateDefs must be non-null before its Axis is read.
                var gateDef = ConvertGateDef(mg);
                if (gateDef.Axis == SubPopGatingMetricAxis.XAxis)
                {
                    state.XGate = gateDef;
                }
                else if (gateDef.Axis == SubPopGatingMetricAxis.YAxis)
                {
                    state.YGate = gateDef;
                }
                state.AnalyzeColor1 |= gateDef.GateMetricType.IsColor1MetricType();
                state.AnalyzeColor2 |= gateDef.GateMetricType.IsColor2MetricType();
                state.AnalyzeColor3 |= gateDef.GateMetricType.IsColor3MetricType();
            }
            return state;
        }

        /// <summary>
        /// Convert Gating procDef ProcDef and gates to Service SubPopGatingProcDefState,
        /// taking the channel and background subtraction settings from the parent procDef.
        /// </summary>
        /// <param name="procDef"></param>
        /// <param name="gates"></param>
        /// <param name="parentProcDef"></param>
        /// <returns></returns>
        public SubPopGatingProcDefState ConvertSubPopGatingDef(ProcDef procDef,
                                                              List<SubPopMetricGateDefs> gates,
                                                              Domain.Analysis.ProcDefs.ProcDef parentProcDef)
        {
            // The analyze flags come from the gating procedure definition itself, while background
            // subtraction comes from the parent. A channel counts as background-subtracted only if
            // the parent analyzes that color and its segmentation type has BackSubOn. Because &&
            // short-circuits, the segmentation type is not read for a color the parent does not
            // analyze. Example: the parent analyzes color 1 with BackSubOn and does not analyze
            // color 2, so c1Backsub is true and c2Backsub is false.
            var analyzeColor1 = procDef.Color1On;
            var analyzeColor2 = procDef.Color2On;
            var analyzeColor3 = procDef.Color3On;
            var analyzesPhase = procDef.PhaseOn;
            var c1Backsub = parentProcDef.AnalyzesColor1 && parentProcDef.Color1SegmentationType.BackSubOn;
            var c2Backsub = parentProcDef.AnalyzesColor2 && parentProcDef.Color2SegmentationType.BackSubOn;
            var c3Backsub = parentProcDef.AnalyzesColor3 && parentProcDef.Color3SegmentationType.BackSubOn;
            var parentPhaseObjName = parentProcDef.PhaseObjectName;
            return ConvertSubPopGatingDef(procDef, gates, parentPhaseObjName, analyzesPhase, analyzeColor1, analyzeColor2, analyzeColor3, c1Backsub, c2Backsub, c3Backsub);
        }

        /// <summary>
        /// Convert Gating procDef ProcDef and gates to  Service SubPopGatingProcDefState.
        /// </summary>
        /// <param name="procDef"></param>
        /// <param name="gates"></param>
        /// <param name="parentPhaseObjName"></param>
        /// <param name="analyzesPhase"></param>
        /// <param name="analyzeColor1"></param>
        /// <param name="analyzeColor2"></param>
        /// <param name="analyzeColor3"></param>
        /// <param name="c1Backsub"></param>
        /// <param name="c2Backsub"></param>
        /// <param name="c3Backsub"></param>
        /// <returns></returns>
        private SubPopGatingProcDefState ConvertSubPopGatingDef(ProcDef procDef, 
                                                               List<SubPopMetricGateDefs> gates, 
                                                               string parentPhaseObjName,
                                                               bool analyzesPhase,
                                                               bool analyzeColor1,
                                                               bool analyzeColor2,
                                                               bool analyzeColor3,
                                                               bool c1Backsub,
                                                               bool c2Backsub,
                                                               bool c3Backsub)
        {
            // The gate with MetricAxisID 1 becomes the X gate and the gate with 2 becomes the Y
            // gate. With duplicates, the first match wins, unlike the last-wins loop in
            // ConvertSubPopGatingProcDef. A missing axis yields null from FirstOrDefault and
            // therefore a null gate, and rows with any other axis ID are ignored. gates must be
            // non-null.
            var state = new SubPopGatingProcDefState();
            ApplyToState(procDef, state);

            var gateX = gates.Where(g => g.MetricAxisID == 1).FirstOrDefault();
            var gateY = gates.Where(g => g.MetricAxisID == 2).FirstOrDefault();

            state.XGate = ConvertGateDef(gateX);
            state.YGate = ConvertGateDef(gateY);

            // passed in from local context rather than procdef because procdef field is not populated by the ProcDef converter
            state.ParentPhaseObjName = parentPhaseObjName; 

            // passed in from local context rather than procdef because procdef field is not populated by the ProcDef converter
            state.AnalyzeColor1 = analyzeColor1;
            // The other analyze flags and the three background-subtraction flags are copied as
            // given, with no check against the gates.
            state.AnalyzeColor2 = analyzeColor2;
            state.AnalyzeColor3 = analyzeColor3;
            state.AnalyzePhase = analyzesPhase;
            state.C1Backsub = c1Backsub;
            state.C2Backsub = c2Backsub;
            state.C3Backsub = c3Backsub;

            return state;
        }
    
        /// <summary>
        /// Convert a web app "SubPopMetricGateDefs" to a service model "SubPopGateDef"
        /// </summary>
        /// <param name="gate"></param>
        /// <returns></returns>
        private SubPopGateDef ConvertGateDef(SubPopMetricGateDefs gate)
        {
            // A null row passes through as null. GatingTypeID and MetricAxisID are cast straight
            // to their enums without a range check, so an unknown ID becomes an enum value with no
            // name instead of an error. The constructor arguments are, in order: metric type, high
            // threshold name, low threshold name, threshold, axis and row ID.
            if(gate==null)
            {
                return null;
            }

            return new SubPopGateDef((GatingMetricType)gate.GatingTypeID,
                                   gate.GatingHighThresholdName,
                                   gate.GatingLowThresholdName,
                                   gate.GateThreshold,
                                   (SubPopGatingMetricAxis)gate.MetricAxisID,
                                   gate.SubPopMetricGateDefID);
        }

        /// <summary>
        /// Convert a web app "ProcDef" to a service model "SearchProcDef"
        /// to return information about the what channel profiles are present in
        /// this Gating procdef.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public SearchProcDef ConvertSubPopGatingSearchProcDef(ProcDef value)
        {
            // ApplyTo fills the general search fields, and ReadOnly is then forced to true for
            // every gating definition. The channel flags are OR-ed with each gate's metric type,
            // so gates can turn on a channel that ApplyTo left off but can never turn one off.
            // value must be non-null, as must each gate row.
            var state = new SearchProcDef();
            ApplyTo(value, state);
            state.ReadOnly = true;
            foreach (var mg in value.SubPopMetricGateDefs)
            {
                var gateDef = ConvertGateDef(mg);
                state.PhaseOn |= gateDef.GateMetricType.IsPhaseMetricType();
                state.Color1On |= gateDef.GateMetricType.IsColor1MetricType();
                state.Color2On |= gateDef.GateMetricType.IsColor2MetricType();
                state.Color3On |= gateDef.GateMetricType.IsColor3MetricType();
            }
            return state;
        }

        public SubPopGatingJobDetailsState ConvertSubPopGatingJobDetails(AlysJob job, int tasksCount, List<JobTaskErrorState> errorList, ProcDef procDef, List<SubPopMetricGateDefs> gates, JobVersion jobVersion, ScanOpticsConfigState oConfig, List<DateTimeScanPatternPair> scanDateTimeScanPatterns, Domain.Analysis.ProcDefs.ProcDef ppDef)
        {
            // Builds the details view straight from the job entity, so job.User must be loaded for
            // UserName. Name and Notes pass through FilterOutCharsInvalidForXml when present and
            // stay null otherwise because of the ?. operator. The ProcDef is built by the public
            // ConvertSubPopGatingDef, with ppDef as the parent that supplies the
            // background-subtraction settings. Task count, errors and version are used exactly as
            // passed in.
            SubPopGatingJobDetailsState state = new SubPopGatingJobDetailsState { Creator = job.User.UserName
                ,CreatorID = job.UserID
                                                                                ,JobID = job.AlysJobID
                                                                                ,ParentJobID = job.ParentAlysJobID
                                                                                ,CompletedAt = job.CompletedAt
                                                                                ,CreatedAt = job.CreatedAt
                                                                                ,IsOpenEnded = job.IsOpenEnded
                                                                                ,Name = job.Name?.FilterOutCharsInvalidForXml()
                                                                                ,Notes = job.Notes?.FilterOutCharsInvalidForXml()
                                                                                ,VesselID = job.VesselID
                                                                                ,Status = ConvertJobStatusID(job.AlysJobStatusID)
                                                                                ,Type = DbEnumTypeConverter.ToJobTypeCode(job.AlysJobTypeID)
                                                                                ,TasksCount = tasksCount
                                                                                ,JobErrors = errorList
                                                                                ,ProcDef = ConvertSubPopGatingDef(procDef, gates, ppDef)
                                                                                ,Version = jobVersion
                                                                                ,JobDetailsVesselSpec = Convert(job, oConfig, scanDateTimeScanPatterns) };
            return state;
        }

        /// <summary>
        /// Writes an ATP state back into an entity. The phase definition is optional, following the
        /// reuse-or-create and null-the-ID rule. The color definition and object filters are always
        /// written, created first if missing. The entity's single ColorEngDef is filled from
        /// src.Color2.
        /// </summary>
        public void Apply(AtpProcDefState src, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, AtpProcDef dest, bool alysJobCopy)
        {
            Apply((ProcDefState)src, dest.ProcDef, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, alysJobCopy);
            
            if (src.PhaseOn)
            {
                if (dest.PhaseEngDef == null)
                {
                    dest.PhaseEngDef = new PhaseEngDef();
                }
                Apply(src.Phase, dest.PhaseEngDef, src.JobType, phaseModelID_icdb);
            }
            else
            {
                dest.PhaseEngDefID = null;
            }
            if (dest.ColorEngDef == null)
            {
                dest.ColorEngDef = new ColorEngDef();
            }
            Apply(src.Color2, dest.ColorEngDef);
            if (dest.AtpObjectFilters == null)
            {
                dest.AtpObjectFilters = new AtpObjectFilters();
            }
            Apply(src.ObjectFilters, dest.AtpObjectFilters);
        }

        /// <summary>
        /// Convert ATP procDef WebApp ProcDef to  Service AtpProcDefState for display 
        /// when viewing Alys Jobs, etc.
        /// </summary>
        /// <param name="procDef"></param>
        /// <returns></returns>
        public AtpProcDefState ConvertAtpProcDef(AtpProcDef procDef)
        {
            // Returns null for a null entity. After the shared fields are filled, the job type is
            // derived from the state so that ConvertPhase can use it. The entity's ColorEngDef
            // becomes Color2, and the object filters are copied through the private Convert below.
            if (procDef == null)
            {
                return null;
            }
            var state = new AtpProcDefState();

            ApplyToState(procDef.ProcDef, state);

            Convert(procDef.ProcDef.CubeID, procDef.ProcDef.Cube.CubeColor2);

            var color2 = this.ConvertColor(procDef.ColorEngDef);

            var jobtype = state.JobType.ToJobType();

            state.Phase = this.ConvertPhase(procDef.PhaseEngDef, jobtype);

            state.Color2 = color2;

            state.ObjectFilters = Convert(procDef.AtpObjectFilters);

            return state;
        }

        /// <summary>
        /// Copies every ATP object filter limit into a new state; src must be non-null. The ratio
        /// properties differ only in capitalisation between the two types (MinAtpRatio becomes
        /// MinATPRatio). Apply below performs the reverse copy of the same fourteen values.
        /// </summary>
        private AtpObjectFiltersState Convert(AtpObjectFilters src)
        {
            return new AtpObjectFiltersState
                {
                    MinArea_umSq = src.MinArea_umSq,
                    MaxArea_umSq = src.MaxArea_umSq,
                    MinEccentricity = src.MinEccentricity,
                    MaxEccentricity = src.MaxEccentricity,
                    MinFretMeanIntensity_au = src.MinFretMeanIntensity_au,
                    MaxFretMeanIntensity_au = src.MaxFretMeanIntensity_au,
                    MinFretIntegratedIntensity_au = src.MinFretIntegratedIntensity_au,
                    MaxFretIntegratedIntensity_au = src.MaxFretIntegratedIntensity_au,
                    MinAcceptorMeanIntensity_au = src.MinAcceptorMeanIntensity_au,
                    MaxAcceptorMeanIntensity_au = src.MaxAcceptorMeanIntensity_au,
                    MinAcceptorIntegratedIntensity_au = src.MinAcceptorIntegratedIntensity_au,
                    MaxAcceptorIntegratedIntensity_au = src.MaxAcceptorIntegratedIntensity_au,
                    MinATPRatio = src.MinAtpRatio,
                    MaxATPRatio = src.MaxAtpRatio,
                };
        }

        /// <summary>
        /// Overwrites all fourteen limits on an existing entity, so this copy and Convert above
        /// round-trip the same set of values.
        /// </summary>
        private void Apply(AtpObjectFiltersState src, AtpObjectFilters dest)
        {
            dest.MinArea_umSq = src.MinArea_umSq;
            dest.MaxArea_umSq = src.MaxArea_umSq;
            dest.MinEccentricity = src.MinEccentricity;
            dest.MaxEccentricity = src.MaxEccentricity;
            dest.MinFretMeanIntensity_au = src.MinFretMeanIntensity_au;
            dest.MaxFretMeanIntensity_au = src.MaxFretMeanIntensity_au;
            dest.MinFretIntegratedIntensity_au = src.MinFretIntegratedIntensity_au;
            dest.MaxFretIntegratedIntensity_au = src.MaxFretIntegratedIntensity_au;
            dest.MinAcceptorMeanIntensity_au = src.MinAcceptorMeanIntensity_au;
            dest.MaxAcceptorMeanIntensity_au = src.MaxAcceptorMeanIntensity_au;
            dest.MinAcceptorIntegratedIntensity_au = src.MinAcceptorIntegratedIntensity_au;
            dest.MaxAcceptorIntegratedIntensity_au = src.MaxAcceptorIntegratedIntensity_au;
            dest.MinAtpRatio = src.MinATPRatio;
            dest.MaxAtpRatio = src.MaxATPRatio;
        }

        /// <summary>
        /// Builds a schedule well entity whose zero-based column and row come from ConvertColumn
        /// and ConvertRow.
        /// </summary>
        public ScheduleAlysJobSwell Convert(SwellState s)
        {
            return new ScheduleAlysJobSwell
            {
                Column0 = ConvertColumn(s),
                Row0 = ConvertRow(s),
            };
        }

        /// <summary>
        /// Returns null for a null job. Each stored well is converted to a SwellState. The
        /// ProcDefID comes from the pdefId argument rather than from the job entity.
        /// </summary>
        public ScheduleJobState Convert(ScheduleAlysJob job, int pdefId)
        {
            if (job == null)
            {
                return null;
            }

            var swells = job.ScheduleAlysJobSwells.Select(s => Convert(s)).ToList();

            var state = new ScheduleJobState
                {
                    ID = job.ScheduleAlysJobID,
                    JobType = DbEnumTypeConverter.ToJobTypeCode(job.AlysJobTypeID),
                    Name = job.Name,
                    Notes = job.Notes,
                    ProcDefID = pdefId,
                    Swells = swells,
                    UserID = job.UserID,
                };

            return state;
        }

        /// <summary>
        /// The System prefix is needed because this class defines its own Convert overloads. ToByte
        /// throws OverflowException for a value outside 0 to 255.
        /// </summary>
        private SwellState Convert(ScheduleAlysJobSwell s)
        {
            return new SwellState
                {
                    ColumnZeroBased = System.Convert.ToByte(s.Column0),
                    RowZeroBased = System.Convert.ToByte(s.Row0),
                };
        }

        /// <summary>
        /// The objective magnification type and vessel type IDs are taken from the existing
        /// magnification link row, and only the well position comes from s.
        /// </summary>
        public VesselTypeValidSwell ConvertToValidSwell(SwellState s, VesselTypeObjectiveMagnificationType existingMagVessel)
        {
            return new VesselTypeValidSwell
            {
                ObjectiveMagnificationTypeID = existingMagVessel.ObjectiveMagnificationTypeID,
                SwellColumn = System.Convert.ToByte(s.ColumnZeroBased),
                SwellRow = System.Convert.ToByte(s.RowZeroBased),
                VesselTypeID = existingMagVessel.VesselTypeID
            };
        }

        /// <summary>
        /// VertexIndex is narrowed to a 16-bit integer, so ToInt16 throws OverflowException for an
        /// index outside the short range. Coordinates are copied unchanged.
        /// </summary>
        public VesselTypeOuterVertice ConvertOuterVertex(System.Drawing.PointF v, int index, short vesselTypeID)
        {
            return new VesselTypeOuterVertice
            {
                VertexIndex = System.Convert.ToInt16(index),
                VertexX = v.X,
                VertexY = v.Y,
                VesselTypeID = vesselTypeID
            };
        }

        /// <summary>
        /// Same mapping as ConvertOuterVertex, but it produces the inner outline's vertex row.
        /// </summary>
        public VesselTypeInnerVertice ConvertInnerVertex(System.Drawing.PointF v, int index, short vesselTypeID)
        {
            return new VesselTypeInnerVertice
            {
                VertexIndex = System.Convert.ToInt16(index),
                VertexX = v.X,
                VertexY = v.Y,
                VesselTypeID = vesselTypeID
            };
        }

        /// <summary>
        /// Builds a search row from a calibration test. The objective is converted with the
        /// validObjectiveIDs list, and the cube is converted alone. The boolean result becomes the
        /// text "Pass" or "Fail", and the timestamp passes through Ensure before it is stored.
        /// </summary>
        public SearchOpticsCalTest Convert(OpticsCalTest c, IEnumerable<int> validObjectiveIDs)
        {
            var objState = Convert(c.Objective, validObjectiveIDs);
            var cubeState = Convert(c.Cube);
            var state = new OpticsConfigState
                {
                    Objective = objState,
                    Cube = cubeState,
                };

            return new SearchOpticsCalTest
            {
                OpticsConfig = state,
                Result = c.Result ? "Pass" : "Fail",
                DateTime = Ensure(c.DateTime),
                CalTestID = c.OpticsCalTestID,
            };
        }
    }
}
