/*
 * Maps between the database row types and the domain metric types for each analysis kind: basic
 * phase, color and overlap, scratch wound, angiogenesis, NeuroTrack, chemotaxis, spheroid, ATP,
 * SSA and sub-population. Methods that take a jobTaskID build or fill a row and stamp it with that
 * ID. Methods without one build domain objects from rows and copy only the measurements back. Row
 * kinds that share an editable interface share one mapping helper: ApplyColorMetrics for basic
 * color rows and ApplyTo for chemotaxis phase rows. Several reverse overloads return null for a
 * null row or a Count of -1 or below.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Vessels;
using DomainSwPhaseMetrics = Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase.SwPhaseMetrics;
using DomainAngTubeMetrics = Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube.AngTubeMetrics;
using DomainAngNucleusMetrics = Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentNucleus.AngNucleusMetrics;
using DomainSubPopMetrics = Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase.SubPopMetrics;

#endregion

namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
    /// <summary>
    /// Has no fields, so one instance can be shared and its methods called in any order. The work
    /// is field-by-field copying plus the few null and negative-count checks noted below.
    /// </summary>
    public class JobDbTypeConverter
    {
        /// <summary>
        /// Builds the error state of a job task from its row. The job ID is copied as is, and the
        /// well position and site are wrapped in state objects only when the row has them. The
        /// status ID goes through DbEnumTypeConverter and the scan time through Ensure.
        /// </summary>
        public JobTaskErrorState ConvertJobTaskError(JobTasks jt)
        {
            var val = new JobTaskErrorState {JobID = jt.JobID};
            // Both row and column must be present. For example, with SwellRow0 = 2 and
            // SwellColumn0 null, Swell is not assigned and keeps whatever the new
            // JobTaskErrorState starts with. The zero-based values are copied without any shift.
            if (jt.SwellRow0.HasValue && jt.SwellColumn0.HasValue)
                val.Swell = new SwellState
                {
                    RowZeroBased = jt.SwellRow0.Value,
                    ColumnZeroBased = jt.SwellColumn0.Value
                };
            // Site is checked on its own, so a task can carry a site without a well position, or a
            // well position without a site.
            if (jt.SwellSite0.HasValue)
                val.Site = new SwellSiteState
                {
                    ValueZeroBased = jt.SwellSite0.Value
                };
            // The numeric status ID from the row is turned into the domain status code by the
            // shared enum converter.
            val.Status = DbEnumTypeConverter.ToJobTaskStatusCode(jt.JobTaskStatusID);
            val.ScanDateTime = Ensure(jt.ScanDateTime);
            return val;
        }

        /// <summary>
        /// Thin wrapper over the EnsureLocal extension, so conversions in this class can call it as
        /// an instance method.
        /// </summary>
        public DateTime Ensure(DateTime dt)
        {
            return dt.EnsureLocal();
        }

        /// <summary>
        /// Returns null both for a null row and for a Count of -1 or below. For example, Count = -1
        /// gives null, while Count = 0 gives a PhaseMetrics with a zero count. The constructor
        /// takes its values by position, so the argument order here must match PhaseMetrics'
        /// parameter order.
        /// </summary>
        public IPhaseMetrics Convert(IPhaseMetricsEditable val)
        {
            if (val == null)
                return null;
            if (val.Count <= -1)
                return null;
            return new PhaseMetrics(val.Count, val.FitScore,
                val.Confluence_Percent, val.ProcessedArea_umSq,
                val.MeanEccentricity, val.MeanEntropy, val.MeanBrightness);
        }

        /// <summary>
        /// Shared by every basic color row type (Ba color 1 to 3 and the six chemotaxis color rows)
        /// through IBasicColorMetricsEditable, so a field added to that interface needs only one
        /// line here. The domain's TotalIntegratedIntensity_au lands in the sink's
        /// TotalIntegratedIntensity.
        /// </summary>
        public void ApplyColorMetrics(IBasicColorMetrics source, int jobTaskID, IBasicColorMetricsEditable sink)
        {
            sink.Confluence_Percent = source.Confluence_Percent;
            sink.Count = source.Count;
            sink.JobTaskID = jobTaskID;
            sink.MeanEccentricity = source.MeanEccentricity;
            sink.MeanIntensity = source.MeanIntensity;
            sink.ProcessedArea_umSq = source.ProcessedArea_umSq;
            sink.TotalIntegratedIntensity = source.TotalIntegratedIntensity_au;
        }

        /// <summary>
        /// Same null and negative-count rule as the phase overload above. The row's
        /// TotalIntegratedIntensity becomes the last constructor argument.
        /// </summary>
        public IBasicColorMetrics Convert(IBasicColorMetricsEditable val)
        {
            if (val == null)
                return null;
            if (val.Count <= -1)
                return null;
            return new BasicColorMetrics(val.Count, val.Confluence_Percent, val.ProcessedArea_umSq, val.MeanEccentricity,
                val.MeanIntensity, val.TotalIntegratedIntensity);
        }

        /// <summary>
        /// Builds the row directly rather than through ApplyTo, so this mapping and ApplyTo have to
        /// be kept in step by hand when phase fields change.
        /// </summary>
        public BaPhaseMetrics ConvertBaPhaseMetrics(IPhaseMetrics val, int jobTaskID)
        {
            // System.Convert is spelled out because inside this class the bare name Convert binds
            // to the class's own method group. ToInt32 throws OverflowException if Count lies
            // outside the int range. The domain's ProcessedArea is stored as ProcessedArea_umSq.
            return new BaPhaseMetrics
            {
                Confluence_Percent = val.Confluence_Percent,
                Count = System.Convert.ToInt32(val.Count),
                FitScore = val.FitScore,
                JobTaskID = jobTaskID,
                MeanBrightness = val.MeanBrightness,
                MeanEccentricity = val.MeanEccentricity,
                MeanEntropy = val.MeanEntropy,
                ProcessedArea_umSq = val.ProcessedArea
            };
        }

        /// <summary>
        /// The three Ba color methods differ only in the row type they create. Each builds an empty
        /// row and lets ApplyColorMetrics fill it, including the given jobTaskID.
        /// </summary>
        public BaColor1Metrics ConvertBaColor1Metrics(IBasicColorMetrics val, int jobTaskID)
        {
            var row = new BaColor1Metrics();
            ApplyColorMetrics(val, jobTaskID, row);
            return row;
        }

        public BaColor2Metrics ConvertBaColor2Metrics(IBasicColorMetrics val, int jobTaskID)
        {
            var row = new BaColor2Metrics();
            ApplyColorMetrics(val, jobTaskID, row);
            return row;
        }

        public BaColor3Metrics ConvertBaColor3Metrics(IBasicColorMetrics val, int jobTaskID)
        {
            var row = new BaColor3Metrics();
            ApplyColorMetrics(val, jobTaskID, row);
            return row;
        }

        /// <summary>
        /// Copies an overlap result onto any IOverlapMetricsEditable row. For channels 1 to 3, the
        /// domain's FLRn IntegratedIntensity_au values are stored in the row's FLRn
        /// IntegratedIntensity columns.
        /// </summary>
        public void ApplyBaOverlapMetrics(IOverlapMetrics from, int jobTaskID, IOverlapMetricsEditable to)
        {
            to.JobTaskID = jobTaskID;
            to.Count = from.Count;
            to.Confluence_Percent = from.Confluence_Percent;
            to.ProcessedArea_umSq = from.ProcessedArea_umSq;
            to.FLR1MeanIntensity = from.FLR1MeanIntensity;
            to.FLR1IntegratedIntensity = from.FLR1IntegratedIntensity_au;
            to.FLR2MeanIntensity = from.FLR2MeanIntensity;
            to.FLR2IntegratedIntensity = from.FLR2IntegratedIntensity_au;
            to.FLR3MeanIntensity = from.FLR3MeanIntensity;
            to.FLR3IntegratedIntensity = from.FLR3IntegratedIntensity_au;
        }

        /// <summary>
        /// Rebuilds domain overlap metrics, or returns null for a null row or a Count of -1 or
        /// below. The nine constructor arguments are positional: count, confluence and area first,
        /// then for each channel the mean before the integrated intensity.
        /// </summary>
        public IOverlapMetrics Convert(IOverlapMetricsEditable val)
        {
            if (val == null)
                return null;
            if (val.Count <= -1)
                return null;
            return new OverlapMetrics(val.Count, val.Confluence_Percent, val.ProcessedArea_umSq, val.FLR1MeanIntensity,
                val.FLR1IntegratedIntensity,
                val.FLR2MeanIntensity, val.FLR2IntegratedIntensity,
                val.FLR3MeanIntensity, val.FLR3IntegratedIntensity);
        }

        /// <summary>
        /// Builds a scratch wound phase row. The unaliased SwPhaseMetrics here is the row type that
        /// carries JobTaskID; the domain type is reached through the DomainSwPhaseMetrics alias.
        /// The domain's Confluence is stored as WoundConfluence.
        /// </summary>
        public SwPhaseMetrics Convert(ISwPhaseMetrics metrics, int jobTaskID)
        {
            return new SwPhaseMetrics
            {
                FitScore = metrics.FitScore,
                JobTaskID = jobTaskID,
                RelativeWoundDensity = metrics.RelativeWoundDensity,
                Width = metrics.Width,
                WoundConfluence = metrics.Confluence,
                ObjectCount = metrics.ObjectCount
            };
        }

        /// <summary>
        /// The three scratch wound color methods copy the same five fields plus the jobTaskID and
        /// differ only in the row type they create.
        /// </summary>
        public SwColor1Metrics ConvertColor1Metrics(ISwColorMetrics metrics, int jobTaskID)
        {
            return new SwColor1Metrics
            {
                JobTaskID = jobTaskID,
                TotalCellsArea_umSq = metrics.TotalCellsArea_umSq,
                TotalCount = metrics.TotalCount,
                WoundCellsArea_umSq = metrics.WoundCellsArea_umSq,
                WoundConfluence = metrics.WoundConfluence,
                WoundCount = metrics.WoundCount
            };
        }

        public SwColor2Metrics ConvertColor2Metrics(ISwColorMetrics metrics, int jobTaskID)
        {
            return new SwColor2Metrics
            {
                JobTaskID = jobTaskID,
                TotalCellsArea_umSq = metrics.TotalCellsArea_umSq,
                TotalCount = metrics.TotalCount,
                WoundCellsArea_umSq = metrics.WoundCellsArea_umSq,
                WoundConfluence = metrics.WoundConfluence,
                WoundCount = metrics.WoundCount
            };
        }

        public SwColor3Metrics ConvertColor3Metrics(ISwColorMetrics metrics, int jobTaskID)
        {
            return new SwColor3Metrics
            {
                JobTaskID = jobTaskID,
                TotalCellsArea_umSq = metrics.TotalCellsArea_umSq,
                TotalCount = metrics.TotalCount,
                WoundCellsArea_umSq = metrics.WoundCellsArea_umSq,
                WoundConfluence = metrics.WoundConfluence,
                WoundCount = metrics.WoundCount
            };
        }

        /// <summary>
        /// Rebuilds the domain scratch wound phase result from a row. Unlike the basic phase
        /// overload there is no null or negative-count check, so a null source throws
        /// NullReferenceException.
        /// </summary>
        public ISwPhaseMetrics Convert(SwPhaseMetrics source)
        {
            return new DomainSwPhaseMetrics(source.FitScore,
                source.Width, source.WoundConfluence, source.RelativeWoundDensity,
                source.ObjectCount);
        }

        /// <summary>
        /// Follows the same pattern for scratch wound color. The five values go in by position:
        /// wound count, total count, wound confluence, wound area, then total area.
        /// </summary>
        public ISwColorMetrics Convert(ISwColorMetricsEditable source)
        {
            return new SwColorMetrics(source.WoundCount,
                source.TotalCount, source.WoundConfluence,
                source.WoundCellsArea_umSq,
                source.TotalCellsArea_umSq
            );
        }

        /// <summary>
        /// Maps a tube row back to the domain type through the alias. JobTaskID is not passed on,
        /// and the seven measurements are positional.
        /// </summary>
        public IAngTubeMetrics Convert(AngTubeMetrics val)
        {
            return new DomainAngTubeMetrics(val.CellArea_umSq, val.MeanWidthUniformity, val.BranchPointCount,
                val.NetworkCount, val.TubeLength_um, val.TubeArea_umSq, val.ProcessedArea_umSq);
        }

        /// <summary>
        /// Network count, tube area and tube length come from the caller, not from the nucleus row,
        /// which holds only the nucleus counts and processed area. The constructor receives
        /// tubeLength before tubeArea, the reverse of this method's parameter order, so callers
        /// must follow the signature.
        /// </summary>
        public IAngNucleusMetrics Convert(AngNucleusMetrics val, int networkCount, float tubeArea, float tubeLength)
        {
            return new DomainAngNucleusMetrics(val.NucleusCount, val.TubeNucleusCount, networkCount, tubeLength,
                tubeArea, val.ProcessedArea_umSq);
        }

        /// <summary>
        /// Internal, as is ConvertNucleusMetrics, so building angiogenesis rows this way is not
        /// part of the public surface.
        /// </summary>
        internal AngTubeMetrics ConvertAngTubeMetrics(IAngTubeMetrics val, int jobTaskID)
        {
            return new AngTubeMetrics
            {
                BranchPointCount = val.BranchPointCount,
                CellArea_umSq = val.CellArea_umSq,
                TubeArea_umSq = val.TubeArea_umSq,
                JobTaskID = jobTaskID,
                MeanWidthUniformity = val.MeanWidthUniformity,
                NetworkCount = val.NetworkCount,
                TubeLength_um = val.TubeLength_um,
                ProcessedArea_umSq = val.ProcessedArea_umSq
            };
        }

        /// <summary>
        /// Stores only the two nucleus counts, the processed area and the job task ID. The network
        /// and tube figures that the domain object also carries are not written here.
        /// </summary>
        internal AngNucleusMetrics ConvertNucleusMetrics(IAngNucleusMetrics val, int jobTaskID)
        {
            return new AngNucleusMetrics
            {
                JobTaskID = jobTaskID,
                NucleusCount = val.NucleusCount,
                TubeNucleusCount = val.TubeNucleusCount,
                ProcessedArea_umSq = val.ProcessedArea_umSq
            };
        }

        /// <summary>
        /// A null input gives a null result. Otherwise the state object is handed whole to the
        /// domain constructor, written with its full namespace to pick that NtNucleusMetrics among
        /// the names in scope.
        /// </summary>
        public INtNucleusMetrics Convert(INtNucleusMetricsState val)
        {
            return val == null ? null : new Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus.NtNucleusMetrics(val);
        }

        /// <summary>
        /// Same null rule for neurite metrics: null in, null out, otherwise the whole state object
        /// goes to the constructor.
        /// </summary>
        public INtNeuriteMetrics Convert(INtNeuriteMetricsState val)
        {
            return val == null ? null : new NtNeuriteMetrics(val);
        }

        /// <summary>
        /// The six chemotaxis color methods cover channels 1 to 3, each with a top and a bottom row
        /// type. All are filled by ApplyColorMetrics; only the row type created changes.
        /// </summary>
        public ChemoColor1TopMetrics ConvertChemoColor1TopMetrics(IBasicColorMetrics val, int jobTaskID)
        {
            var row = new ChemoColor1TopMetrics();
            ApplyColorMetrics(val, jobTaskID, row);
            return row;
        }

        public ChemoColor1BottomMetrics ConvertChemoColor1BottomMetrics(IBasicColorMetrics val, int jobTaskID)
        {
            var row = new ChemoColor1BottomMetrics();
            ApplyColorMetrics(val, jobTaskID, row);
            return row;
        }

        public ChemoColor2TopMetrics ConvertChemoColor2TopMetrics(IBasicColorMetrics val, int jobTaskID)
        {
            var row = new ChemoColor2TopMetrics();
            ApplyColorMetrics(val, jobTaskID, row);
            return row;
        }

        public ChemoColor2BottomMetrics ConvertChemoColor2BottomMetrics(IBasicColorMetrics val,
            int jobTaskID)
        {
            var row = new ChemoColor2BottomMetrics();
            ApplyColorMetrics(val, jobTaskID, row);
            return row;
        }

        public ChemoColor3TopMetrics ConvertChemoColor3TopMetrics(IBasicColorMetrics val, int jobTaskID)
        {
            var row = new ChemoColor3TopMetrics();
            ApplyColorMetrics(val, jobTaskID, row);
            return row;
        }

        public ChemoColor3BottomMetrics ConvertChemoColor3BottomMetrics(IBasicColorMetrics val,
            int jobTaskID)
        {
            var row = new ChemoColor3BottomMetrics();
            ApplyColorMetrics(val, jobTaskID, row);
            return row;
        }

        /// <summary>
        /// The top and bottom chemotaxis phase rows share ApplyTo, the phase counterpart of
        /// ApplyColorMetrics.
        /// </summary>
        public ChemoPhaseTopMetrics ConvertChemoPhaseTopMetrics(IPhaseMetrics val, int jobTaskID)
        {
            var row = new ChemoPhaseTopMetrics();
            ApplyTo(val, jobTaskID, row);
            return row;
        }

        public ChemoPhaseBottomMetrics ConvertChemoPhaseBottomMetrics(IPhaseMetrics val, int jobTaskID)
        {
            var row = new ChemoPhaseBottomMetrics();
            ApplyTo(val, jobTaskID, row);
            return row;
        }

        /// <summary>
        /// Fills any IPhaseMetricsEditable row from a domain phase result and stamps the given
        /// jobTaskID. The domain's ProcessedArea goes to ProcessedArea_umSq; the other names match
        /// on both sides.
        /// </summary>
        private void ApplyTo(IPhaseMetrics source, int jobTaskID, IPhaseMetricsEditable sink)
        {
            sink.Confluence_Percent = source.Confluence_Percent;
            sink.Count = source.Count;
            sink.FitScore = source.FitScore;
            sink.JobTaskID = jobTaskID;
            sink.MeanBrightness = source.MeanBrightness;
            sink.MeanEccentricity = source.MeanEccentricity;
            sink.MeanEntropy = source.MeanEntropy;
            sink.ProcessedArea_umSq = source.ProcessedArea;
        }

        /// <summary>
        /// Copies every bright-field measurement: whole-image and largest-object intensities for
        /// three colors, plus count, areas, eccentricity and bright-field intensity. It records the
        /// image type by storing jitc as its underlying int in BrightFieldType.
        /// </summary>
        public SphBrightFieldMetrics ConvertSphBrightFieldMetrics(ISphBfMetrics val, int jobTaskID,
            JobImageTypeCode jitc)
        {
            return new SphBrightFieldMetrics
            {
                Color1MeanIntensity = val.Color1MeanIntensity,
                Color1TotalIntegratedIntensity = val.Color1TotalIntegratedIntensity,
                Color2MeanIntensity = val.Color2MeanIntensity,
                Color2TotalIntegratedIntensity = val.Color2TotalIntegratedIntensity,
                Color3MeanIntensity = val.Color3MeanIntensity,
                Color3TotalIntegratedIntensity = val.Color3TotalIntegratedIntensity,
                Count = val.Count,
                JobTaskID = jobTaskID,
                LargestObjectArea = val.LargestObjectArea,
                LargestObjectColor1MeanIntensity = val.LargestObjectColor1MeanIntensity,
                LargestObjectColor1TotalIntegratedIntensity =
                    val.LargestObjectColor1TotalIntegratedIntensity,
                LargestObjectColor2MeanIntensity = val.LargestObjectColor2MeanIntensity,
                LargestObjectColor2TotalIntegratedIntensity =
                    val.LargestObjectColor2TotalIntegratedIntensity,
                LargestObjectColor3MeanIntensity = val.LargestObjectColor3MeanIntensity,
                LargestObjectColor3TotalIntegratedIntensity =
                    val.LargestObjectColor3TotalIntegratedIntensity,
                MeanEccentricity = val.MeanEccentricity,
                ProcessedArea_umSq = val.ProcessedArea_umSq,
                TotalArea_umSq = val.TotalArea_umSq,
                BrightFieldType = (int) jitc,
                BrightfieldIntensity = val.BrightfieldIntensity
            };
        }

        /// <summary>
        /// Reverse of the method above. BrightFieldType and JobTaskID are not carried back, so the
        /// image type code can only be read from the row itself. There is no null check on val.
        /// </summary>
        public ISphBfMetrics Convert(SphBrightFieldMetrics val)
        {
            return new SphBfMetrics
            {
                Color1MeanIntensity = val.Color1MeanIntensity,
                Color1TotalIntegratedIntensity = val.Color1TotalIntegratedIntensity,
                Color2MeanIntensity = val.Color2MeanIntensity,
                Color2TotalIntegratedIntensity = val.Color2TotalIntegratedIntensity,
                Color3MeanIntensity = val.Color3MeanIntensity,
                Color3TotalIntegratedIntensity = val.Color3TotalIntegratedIntensity,
                Count = val.Count,
                LargestObjectArea = val.LargestObjectArea,
                LargestObjectColor1MeanIntensity = val.LargestObjectColor1MeanIntensity,
                LargestObjectColor1TotalIntegratedIntensity =
                    val.LargestObjectColor1TotalIntegratedIntensity,
                LargestObjectColor2MeanIntensity = val.LargestObjectColor2MeanIntensity,
                LargestObjectColor2TotalIntegratedIntensity =
                    val.LargestObjectColor2TotalIntegratedIntensity,
                LargestObjectColor3MeanIntensity = val.LargestObjectColor3MeanIntensity,
                LargestObjectColor3TotalIntegratedIntensity =
                    val.LargestObjectColor3TotalIntegratedIntensity,
                MeanEccentricity = val.MeanEccentricity,
                ProcessedArea_umSq = val.ProcessedArea_umSq,
                TotalArea_umSq = val.TotalArea_umSq,
                BrightfieldIntensity = val.BrightfieldIntensity
            };
        }

        /// <summary>
        /// One generic method serves every spheroid color row type. The new() constraint lets it
        /// create the row, and ISphColorMetricsEditable provides the setters, so a new row type
        /// needs no new method. For example, a call with jobTaskID 7 returns a fresh row whose
        /// JobTaskID is 7 and whose seven measurements equal the source's.
        /// </summary>
        public TSphColorMetrics ToSphColorMetrics<TSphColorMetrics>(ISphColorMetrics source, int jobTaskID)
            where TSphColorMetrics : ISphColorMetricsEditable, new()
        {
            var sink = new TSphColorMetrics();
            sink.Count = source.Count;
            sink.JobTaskID = jobTaskID;
            sink.LargestObjectArea = source.LargestObjectArea;
            sink.MeanEccentricity = source.MeanEccentricity;
            sink.MeanIntensity = source.MeanIntensity;
            sink.ProcessedArea_umSq = source.ProcessedArea_umSq;
            sink.TotalArea_umSq = source.TotalArea_umSq;
            sink.TotalIntegratedIntensity = source.TotalIntegratedIntensity;
            return sink;
        }

        /// <summary>
        /// Builds the domain spheroid color result with no null check; a null row throws
        /// NullReferenceException. JobTaskID stays on the row.
        /// </summary>
        public ISphColorMetrics Convert(ISphColorMetricsEditable val)
        {
            return new SphColorMetrics
            {
                Count = val.Count,
                LargestObjectArea = val.LargestObjectArea,
                MeanEccentricity = val.MeanEccentricity,
                MeanIntensity = val.MeanIntensity,
                ProcessedArea_umSq = val.ProcessedArea_umSq,
                TotalArea_umSq = val.TotalArea_umSq,
                TotalIntegratedIntensity = val.TotalIntegratedIntensity
            };
        }

        /// <summary>
        /// Keeps only the ratio bias and ratio scale of an ATP color task result, stored as Bias
        /// and Scale keyed by the job task.
        /// </summary>
        public JobTaskScaleAndBiases ConvertAtpScaleAndBias(AtpColorTaskResultState colorTaskResult,
            int jobTaskID)
        {
            return new JobTaskScaleAndBiases
            {
                Bias = colorTaskResult.RatioBias,
                Scale = colorTaskResult.RatioScale,
                JobTaskID = jobTaskID
            };
        }


        /// <summary>
        /// Copies the SSA color 1 measurements into a new row, including burst rate, duration,
        /// strength and mean correlation.
        /// </summary>
        public SsaColor1Metrics ConvertSsaColor1Metrics(ISsaMetrics val, int jobTaskID)
        {
            return new SsaColor1Metrics
            {
                Count = val.Count,
                TotalArea_umSq = val.TotalArea_umSq,
                ProcessedArea_umSq = val.ProcessedArea_umSq,
                JobTaskID = jobTaskID,
                MeanEccentricity = val.MeanEccentricity,
                MeanIntensity_au = val.MeanIntensity_au,
                MeanBurstRate_min = val.MeanBurstRate_min,
                MeanBurstDuration_sec = val.MeanBurstDuration_sec,
                MeanBurstStrength_au = val.MeanBurstStrength_au,
                MeanCorrelation = val.MeanCorrelation
            };
        }

        /// <summary>
        /// Shortcut for the overload below that passes no mean intensity list, so the result's
        /// MeanIntensities is null.
        /// </summary>
        public ISsaMetrics Convert(SsaColor1Metrics val)
        {
            return Convert(val, null);
        }

        /// <summary>
        /// The mean intensity list is not a row column, so the caller supplies it. The same list
        /// instance is assigned, not a copy, so later changes to that list show through the result.
        /// </summary>
        public ISsaMetrics Convert(SsaColor1Metrics val, List<float> meanIntensities)
        {
            return new SsaMetrics
            {
                Count = val.Count,
                MeanBurstDuration_sec = val.MeanBurstDuration_sec,
                MeanBurstRate_min = val.MeanBurstRate_min,
                MeanBurstStrength_au = val.MeanBurstStrength_au,
                MeanCorrelation = val.MeanCorrelation,
                MeanEccentricity = val.MeanEccentricity,
                MeanIntensity_au = val.MeanIntensity_au,
                ProcessedArea_umSq = val.ProcessedArea_umSq,
                TotalArea_umSq = val.TotalArea_umSq,
                MeanIntensities = meanIntensities
            };
        }

        /// <summary>
        /// convert from domain type to db linq type
        /// </summary>
        public SubPopMetrics Convert(ISubPopMetrics val, int jobTaskID)
        {
            // val.Gate is read six times, so a domain value without a gate throws
            // NullReferenceException here. The gate's five limits and its class are flattened into
            // separate columns.
            var metrics = new SubPopMetrics
            {
                JobTaskID = jobTaskID,
                Count = val.Count,
                TotalArea_umSq = val.TotalArea_umSq,
                ProcessedArea_umSq = val.ProcessedArea_umSq,
                MeanArea_umSq = val.MeanArea_umSq,
                MeanEccentricity = val.MeanEccentricity,
                MeanTexture_au = val.MeanTexture_au,

                // FLR1
                MeanFLR1Intensity_au = val.MeanFLR1Intensity_au,
                MeanFLR1IntegratedIntensity_au = val.MeanFLR1IntegratedIntensity_au,
                TotalFLR1IntegratedIntensity_au = val.TotalFLR1IntegratedIntensity_au,

                // FLR2
                MeanFLR2Intensity_au = val.MeanFLR2Intensity_au,
                MeanFLR2IntegratedIntensity_au = val.MeanFLR2IntegratedIntensity_au,
                TotalFLR2IntegratedIntensity_au = val.TotalFLR2IntegratedIntensity_au,

                // FLR3
                MeanFLR3Intensity_au = val.MeanFLR3Intensity_au,
                MeanFLR3IntegratedIntensity_au = val.MeanFLR3IntegratedIntensity_au,
                TotalFLR3IntegratedIntensity_au = val.TotalFLR3IntegratedIntensity_au,


                // gate
                AreaGate = val.Gate.Area,
                EccentricityGate = val.Gate.Eccentricity,
                FLR1MeanIntensityGate = val.Gate.FLR1MeanIntensity,
                FLR2MeanIntensityGate = val.Gate.FLR2MeanIntensity,
                FLR3MeanIntensityGate = val.Gate.FLR3MeanIntensity,
                Class = val.Gate.Class
            };

            return metrics;
        }

        /// <summary>
        /// Rebuilds the gate from the six flattened columns. They go to SubPopGate in this order:
        /// area, eccentricity, the FLR1 to FLR3 mean intensity gates, then class.
        /// </summary>
        public ISubPopMetrics Convert(ISubPopMetricsEditable val)
        {
            var metrics = new DomainSubPopMetrics
            {
                Count = val.Count,
                TotalArea_umSq = val.TotalArea_umSq,
                ProcessedArea_umSq = val.ProcessedArea_umSq,
                MeanArea_umSq = val.MeanArea_umSq,
                MeanEccentricity = val.MeanEccentricity,
                MeanTexture_au = val.MeanTexture_au,

                // FLR1
                MeanFLR1Intensity_au = val.MeanFLR1Intensity_au,
                MeanFLR1IntegratedIntensity_au = val.MeanFLR1IntegratedIntensity_au,
                TotalFLR1IntegratedIntensity_au = val.TotalFLR1IntegratedIntensity_au,

                // FLR2
                MeanFLR2Intensity_au = val.MeanFLR2Intensity_au,
                MeanFLR2IntegratedIntensity_au = val.MeanFLR2IntegratedIntensity_au,
                TotalFLR2IntegratedIntensity_au = val.TotalFLR2IntegratedIntensity_au,

                // FLR3
                MeanFLR3Intensity_au = val.MeanFLR3Intensity_au,
                MeanFLR3IntegratedIntensity_au = val.MeanFLR3IntegratedIntensity_au,
                TotalFLR3IntegratedIntensity_au = val.TotalFLR3IntegratedIntensity_au,

                // gate
                Gate = new SubPopGate(val.AreaGate, val.EccentricityGate, val.FLR1MeanIntensityGate,
                    val.FLR2MeanIntensityGate,
                    val.FLR3MeanIntensityGate, val.Class)
            };
            return metrics;
        }

        public List<ISubPopMetrics> Convert(List<SubPopMetrics> val)
        {
            // The cast picks the ISubPopMetricsEditable overload among the many one-argument
            // Convert methods. An empty list gives an empty list, and a null list makes Select
            // throw ArgumentNullException.
            return val.Select(m => Convert((ISubPopMetricsEditable) m)).ToList();
        }


        /// <summary>
        /// Performs the same field copy as ApplyTo, written out for the ATP phase row type.
        /// </summary>
        public AtpPhaseMetrics ConvertAtpPhaseMetrics(IPhaseMetrics val, int jobTaskID)
        {
            return new AtpPhaseMetrics
            {
                JobTaskID = jobTaskID,
                Count = val.Count,
                FitScore = val.FitScore,
                Confluence_Percent = val.Confluence_Percent,
                ProcessedArea_umSq = val.ProcessedArea,
                MeanEccentricity = val.MeanEccentricity,
                MeanEntropy = val.MeanEntropy,
                MeanBrightness = val.MeanBrightness
            };
        }

        /// <summary>
        /// Returns null for a null row or a Count of -1 or below, like the other phase overload.
        /// Otherwise the seven values go to PhaseMetrics in the same positional order.
        /// </summary>
        public IPhaseMetrics Convert(AtpPhaseMetrics src)
        {
            if (src == null)
                return null;
            if (src.Count <= -1)
                return null;
            return new PhaseMetrics(src.Count, src.FitScore,
                src.Confluence_Percent, src.ProcessedArea_umSq,
                src.MeanEccentricity, src.MeanEntropy, src.MeanBrightness);
        }

        /// <summary>
        /// The FRET and acceptor channels each keep a mean and a total integrated intensity. The
        /// domain's MeanATPRatio is stored as MeanAtpRatio.
        /// </summary>
        public AtpMetrics ConvertAtpMetrics(IATPMetrics val, int jobTaskID)
        {
            return new AtpMetrics
            {
                JobTaskID = jobTaskID,
                Count = val.Count,
                Confluence_Percent = val.Confluence_Percent,
                ProcessedArea_umSq = val.ProcessedArea_umSq,
                MeanEccentricity = val.MeanEccentricity,

                MeanFretIntensity = val.MeanFretIntensity,
                TotalFretIntegratedIntensity_au = val.TotalFretIntegratedIntensity_au,

                MeanAcceptorIntensity = val.MeanAcceptorIntensity,
                TotalAcceptorIntegratedIntensity_au = val.TotalAcceptorIntegratedIntensity_au,
                MeanAtpRatio = val.MeanATPRatio
            };
        }

        /// <summary>
        /// Applies the same null and negative-count guard. The nine values go to the ATPMetrics
        /// constructor by position, ending with the ratio.
        /// </summary>
        public IATPMetrics Convert(AtpMetrics src)
        {
            if (src == null)
                return null;
            if (src.Count <= -1)
                return null;
            return new ATPMetrics(src.Count, src.Confluence_Percent, src.ProcessedArea_umSq, src.MeanEccentricity,
                src.MeanFretIntensity, src.TotalFretIntegratedIntensity_au, src.MeanAcceptorIntensity,
                src.TotalAcceptorIntegratedIntensity_au, src.MeanAtpRatio
                );
        }
    }
}
