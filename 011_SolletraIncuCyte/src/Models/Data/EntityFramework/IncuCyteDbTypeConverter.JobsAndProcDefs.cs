/*
 * Maps analysis processing definitions and job records between database entities and in-memory
 * state objects. The reading direction (ProcDef, BaProcDef, SsaProcDef, SwProcDef and AlysJob to
 * state) builds fresh state objects. The writing direction (Apply overloads) copies state onto
 * existing entities. It creates a child entity only when the sink lacks it. The shared ProcDef
 * fields are handled by one helper pair, and each analyzer-specific overload calls that first
 * before adding its own fields. Color and overlap settings share one ProcDefColor collection and
 * are told apart by channel type ID. Phase models are flattened into indexed weight, mean and
 * covariance rows.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    public partial class IncuCyteDbTypeConverter
    {
        /// <summary>
        /// Fills the ProcDef fields shared by every analyzer-specific state; the Convert*ProcDef
        /// methods call this first and then add their own fields. A definition is read-only
        /// whenever its usage type is anything other than Standard. Name and PhaseObjectName are
        /// stripped of characters invalid in XML, and a null stays null.
        /// </summary>
        private void ApplyToState(ProcDef source, ProcDefState sink)
        {
            var pdut = DbEnumTypeConverter.ToProcDefUsageTypeCode(source.ProcDefUsageTypeID);
            var readOnly = pdut != ProcDefUsageTypeCode.Standard;
            sink.ColorObjectNames = ToColorObjectNameStateSet(source.ProcDefColors);
            sink.Cube = Convert(source.Cube);
            sink.ID = source.ProcDefID;
            sink.JobType = DbEnumTypeConverter.ToJobTypeCode(source.JobTypeID);
            sink.LastModified = source.LastModified;
            sink.Metrics = new List<ProcDefMetricState>();
            // Each metric is converted with the definition's own cube and job type. Metrics
            // therefore depend on the parent definition, not only on their own row.
            foreach (var m in source.ProcDefMetrics)
            {
                sink.Metrics.Add(ToProcDefMetricState(m, Convert(source.Cube), source.JobTypeID));
            }
            sink.MicronsPerPixel = source.MicronsPerPixel;
            sink.Name = source.Name?.FilterOutCharsInvalidForXml();
            sink.ObjectiveMagnificationType =
                DbEnumTypeConverter.ToObjectiveMagnificationCode(source.ObjectiveMagnificationID);
            sink.PhaseObjectName = source.PhaseObjectName?.FilterOutCharsInvalidForXml();
            sink.ProcDefUsageType = pdut;
            sink.ReadOnly = readOnly;
            sink.StackSet = Convert(source.ProcDefImageStackSet);
            sink.User = Convert(source.User);
            sink.BuildTypeCode = DbEnumTypeConverter.ToBuildTypeCodeValue(source.BuildTypeID);
        }

        /// <summary>
        /// Copies the shared state fields onto a ProcDef entity. source.Cube must be non-null
        /// because its ID is read directly. Passing null for the creator ID leaves the stored
        /// UserID untouched, which is how updates keep the original creator. A value overwrites it,
        /// as on insert. The stack set ID comes from the caller rather than from source.StackSet.
        /// </summary>
        private void Apply(ProcDefState source, ProcDef sink, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID,
            bool alysJobCopy)
        {
            SnAssert.NotBothNull(source, sink);
            sink.AlysJobCopy = alysJobCopy;
            ApplyColorObjectNames(source.ColorObjectNames, sink);
            sink.CubeID = source.Cube.ID;
            sink.JobTypeID = Convert(source.JobType);
            // LastModified is stamped with local time on every write, regardless of any value in
            // the source state.
            sink.LastModified = DateTime.Now;
            sink.MicronsPerPixel = source.MicronsPerPixel;
            sink.Name = source.Name;
            if (creatorUserId_PASS_NULL_FOR_UPDATE.HasValue)
            {
                sink.UserID = creatorUserId_PASS_NULL_FOR_UPDATE.Value;
            }
            sink.ObjectiveMagnificationID = Convert(source.ObjectiveMagnificationType);
            sink.PhaseObjectName = source.PhaseObjectName;
            sink.ProcDefImageStackSetID = stackSetID;
            sink.ProcDefUsageTypeID = Convert(source.ProcDefUsageType);
            sink.BuildTypeID = DbEnumTypeConverter.ToBuildTypeCodeValue(source.BuildTypeCode);
        }

        /// <summary>
        /// Builds the per-channel object name set by writing each row's name into the slot for its
        /// channel type. If two rows share a channel type, the later one in enumeration order wins.
        /// Channels with no row keep whatever the new set holds by default.
        /// </summary>
        private ColorObjectNameStateSet ToColorObjectNameStateSet(EntitySet<ProcDefColor> source)
        {
            var sink = new ColorObjectNameStateSet();
            foreach (var s in source)
            {
                var ct = DbEnumTypeConverter.ToColorAlysChannelTypeCode(s.ColorAlysChannelTypeID);
                sink[ct].ObjectName = s.ObjectName;
            }
            return sink;
        }

        /// <summary>
        /// Writes every entry in the state set onto the entity, one SetColorObjectName call per
        /// channel type. This includes entries whose name may be empty.
        /// </summary>
        public void ApplyColorObjectNames(ColorObjectNameStateSet source, ProcDef sink)
        {
            SnAssert.NotBothNull(source, sink);
            foreach (var s in source.All)
            {
                sink.SetColorObjectName(s.ChannelType, s.ObjectName);
            }
        }

        private JobType GetJobTypeByJobTypeId(int jobTypeID)
        {
            return DbEnumTypeConverter.ToJobTypeCode(jobTypeID).ToJobType();
        }

        /// <summary>
        /// Lets the job type create the right empty JobState subtype so that later fields land on
        /// the correct concrete class. ApplyTo then fills the job and scope details before the
        /// version and converted processing definition are attached.
        /// </summary>
        public JobState ConvertJob(AlysJob j, JobVersion v, IJobTypeProcDef pd, ImageStackTimeSpaceScopeState scope, List<DateTimeScanPatternPair> sdtSps)
        {
            var jt = GetJobTypeByJobTypeId(j.AlysJobTypeID);
            var result = jt.CreateNewEmptyJobState();
            ApplyTo(j, scope, sdtSps, result);
            result.Version = v;
            result.ProcDef = pd.ConvertToState(this);
            return result;
        }

        /// <summary>
        /// Flattens a job into a details record. job.User must already be loaded because its
        /// UserName is read directly. Name and Notes are XML-filtered, and a null in either stays
        /// null.
        /// </summary>
        public JobDetailsState ConvertJobDetails(AlysJob job, int tasksCount, List<JobTaskErrorState> errorList, IJobTypeProcDef procDef, JobVersion jobVersion, ScanOpticsConfigState oConfig, List<DateTimeScanPatternPair> scanDateTimeScanPatterns)
        {
            return new JobDetailsState
            {
                Creator = job.User.UserName,
                CreatorID = job.UserID,
                JobID = job.AlysJobID,
                ParentJobID = job.ParentAlysJobID,
                CompletedAt = job.CompletedAt,
                CreatedAt = job.CreatedAt,
                IsOpenEnded = job.IsOpenEnded,
                Name = job.Name?.FilterOutCharsInvalidForXml(),
                Notes = job.Notes?.FilterOutCharsInvalidForXml(),
                VesselID = job.VesselID,
                Status = ConvertJobStatusID(job.AlysJobStatusID),
                Type = DbEnumTypeConverter.ToJobTypeCode(job.AlysJobTypeID),
                TasksCount = tasksCount,
                JobErrors = errorList,
                ProcDef = procDef.ConvertToState(this),
                Version = jobVersion,
                JobDetailsVesselSpec = Convert(job, oConfig, scanDateTimeScanPatterns)
            };
        }
        
        /// <summary>
        /// Builds the job-wide summary from the job, the optics configuration and the
        /// caller-supplied controller and system identifiers. FrameCount is taken from the caller,
        /// not computed here.
        /// </summary>
        public JobWideSpecState ConvertJobWideSpecState(AlysJob job, JobVersion version, IJobTypeProcDef procDef, ScanOpticsConfigState opticsConfig, string controllerSerialNumber, string systemIdentifier, int frameCount)
        {
            var jt = GetJobTypeByJobTypeId(job.AlysJobTypeID);
            var result = new JobWideSpecState();
            ApplyToJobWideSpecState(job, opticsConfig, controllerSerialNumber, systemIdentifier, result);
            result.FrameCount = frameCount;
            result.ProcDef = procDef.ConvertToState(this);
            result.Version = version;
            return result;
        }

        /// <summary>
        /// Copies the identifying job fields and the converted vessel spec. JobName is copied as
        /// stored, without the XML filtering applied in ConvertJobDetails.
        /// </summary>
        protected void ApplyToJobWideSpecState(AlysJob j, ScanOpticsConfigState opticsConfig, string controllerSerialNumber, string systemIdentifier, JobWideSpecState val)
        {
            val.ControllerSerialNumber = controllerSerialNumber;
            val.JobID = j.AlysJobID;
            val.JobName = j.Name;
            val.SystemIdentifier = systemIdentifier;
            val.Vessel = ConvertJobWideVesselSpec(j, opticsConfig);
        }

        /// <summary>
        /// Combines the base definition fields with the four per-channel on/off flags that come
        /// from the job-type wrapper rather than from the ProcDef itself.
        /// </summary>
        public SearchProcDef ConvertSearchProcDef(IJobTypeProcDef procDef)
        {
            SearchProcDef result = new SearchProcDef();
            ApplyTo(procDef.ProcDef, result);
            result.Color1On = procDef.Color1On;
            result.Color2On = procDef.Color2On;
            result.Color3On = procDef.Color3On;
            result.PhaseOn = procDef.PhaseOn;
            return result;
        }

        /// <summary>
        /// A null input returns null. ApplyToState must run before ConvertPhase because
        /// result.JobType, which ConvertPhase receives, is only set by ApplyToState.
        /// </summary>
        public BaProcDefState ConvertBaProcDef(BaProcDef pd)
        {
            if (null == pd)
            {
                return null;
            }

            var result = new BaProcDefState();
            ApplyToState(pd.ProcDef, result);
            result.ColorEngDefs = ToColorEngDefStateSet(pd.ProcDef.ProcDefColors);
            result.OverlapEngDefs = ToOverlapEngDefStateSet(pd.ProcDef.ProcDefColors);
            var jobType = result.JobType.ToJobType();
            result.Phase = ConvertPhase(pd.PhaseEngDef, jobType);
            result.ProcessingKeepoutBiased_pixels = pd.ProcessingKeepoutBiased_pixels;
            return result;
        }

        /// <summary>
        /// ProcDefColors holds both color-channel and overlap-channel rows. Any row whose channel
        /// type ID equals the integer value of an OverlapChannelTypeCode member is skipped here and
        /// handled by ToOverlapEngDefStateSet instead. Together the two methods split the
        /// collection.
        /// </summary>
        private ColorEngDefStateSet ToColorEngDefStateSet(EntitySet<ProcDefColor> pdColors)
        {
            var sink = new ColorEngDefStateSet();
            var skipChannelTypes = TypeHelper.GetAllEnumVals<OverlapChannelTypeCode>().Select(ov => (int)ov).ToArray();
            foreach (var i in pdColors)
            {
                if (skipChannelTypes.Contains(i.ColorAlysChannelTypeID))
                {
                    continue;
                }
                var ctState = DbEnumTypeConverter.ToColorAlysChannelTypeCode(i.ColorAlysChannelTypeID);
                // A row without a ColorEngDef passes null to ConvertColor, so the slot's content
                // depends on how ConvertColor treats null.
                sink[ctState].ColorEngDef = ConvertColor(i?.ColorEngDef);
            }
            return sink;
        }

        /// <summary>
        /// The complement of ToColorEngDefStateSet: it keeps only rows whose channel type ID
        /// matches an OverlapChannelTypeCode value and converts their overlap settings.
        /// </summary>
        private OverlapEngDefStateSet ToOverlapEngDefStateSet(EntitySet<ProcDefColor> pdColors)
        {
            var sink = new OverlapEngDefStateSet();
            var channelTypes = TypeHelper.GetAllEnumVals<OverlapChannelTypeCode>().Select(ov => (int)ov).ToArray();
            foreach (var i in pdColors)
            {
                if (channelTypes.Contains(i.ColorAlysChannelTypeID))
                {
                    var ctState = DbEnumTypeConverter.ToOverlapChannelTypeCode(i.ColorAlysChannelTypeID);
                    sink[ctState].OverlapEngDef = ConvertOverlap(i?.OverlapEngDef);
                }
            }
            return sink;
        }

        /// <summary>
        /// Writes the shared fields first, then the Basic Analyzer fields. The phaseModelID_icdb
        /// argument is the database ID the caller resolved for source.Phase's model, and the phase
        /// helper validates it.
        /// </summary>
        public void Apply(BaProcDefState source, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID,
            int phaseModelID_icdb, BaProcDef sink, bool alysJobCopy)
        {
            Apply(source, sink.ProcDef, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, alysJobCopy);
            sink.ProcessingKeepoutBiased_pixels = source.ProcessingKeepoutBiased_pixels;
            // With a phase state, the existing PhaseEngDef is reused or a new one is created and
            // filled. Without one, only the foreign key is cleared, and this code leaves any
            // previously linked PhaseEngDef entity unchanged.
            if (null != source.Phase)
            {
                if (null == sink.PhaseEngDef)
                {
                    sink.PhaseEngDef = new PhaseEngDef();
                }
                Apply(source.Phase, sink.PhaseEngDef, source.JobType, phaseModelID_icdb);
            }
            else
            {
                sink.PhaseEngDefID = null;
            }
            ApplyColorEngDefStateSet(source.ColorEngDefs, sink.ProcDef);
            ApplyOverlapEngDefStateSet(source.OverlapEngDefs, sink.ProcDef);
        }

        /// <summary>
        /// For each channel in the state set, the entity's ProcDefColor for that channel is looked
        /// up. If the row is missing or has no ColorEngDef, SetColorEngDef attaches a new one, and
        /// its returned ProcDefColor replaces pdc so the Apply below always has a target.
        /// </summary>
        private void ApplyColorEngDefStateSet(ColorEngDefStateSet colorEngDefs, ProcDef sink)
        {
            foreach (var i in colorEngDefs.All)
            {
                var pdc = sink.GetProcDefColor(i.ChannelType);
                if (null == pdc?.ColorEngDef)
                {
                    pdc = sink.SetColorEngDef(i.ChannelType, new ColorEngDef());
                }
                Apply(i.ColorEngDef, pdc.ColorEngDef);
            }
        }

        /// <summary>
        /// Same pattern as ApplyColorEngDefStateSet, but it attaches an OverlapEngDef to the
        /// channel's ProcDefColor when missing before copying the overlap settings.
        /// </summary>
        private void ApplyOverlapEngDefStateSet(OverlapEngDefStateSet overlapEngDefs, ProcDef sink)
        {
            foreach (var i in overlapEngDefs.All)
            {
                var pdc = sink.GetProcDefColor(i.ChannelType);
                if (null == pdc?.OverlapEngDef)
                {
                    pdc = sink.SetOverlapEngDef(i.ChannelType, new OverlapEngDef());
                }
                Apply(i.OverlapEngDef, pdc.OverlapEngDef);
            }
        }

        /// <summary>
        /// A null input returns null. Unlike the Basic Analyzer conversion, this one reads only
        /// color settings and object filters, with no overlap or phase data. pd.SsaObjectFilters
        /// must be non-null because ConvertSSAObjectFilter reads its fields directly.
        /// </summary>
        public SsaProcDefState ConvertSsaProcDef(SsaProcDef pd)
        {
            if (null == pd)
            {
                return null;
            }
            var result = new SsaProcDefState();
            ApplyToState(pd.ProcDef, result);
            result.CellBurstThreshold_au = pd.CellBurstThreshold_au;
            result.FilterRadius_sec = pd.FilterRadius_sec;
            result.FramesPerSecond = pd.FramesPerSecond;
            result.MinCellWidth_um = pd.MinCellWidth_um;
            result.ColorEngDefs = ToColorEngDefStateSet(pd.ProcDef.ProcDefColors);
            result.ObjectFilters = ConvertSSAObjectFilter(pd.SsaObjectFilters);
            return result;
        }

        /// <summary>
        /// Copies the twelve burst, area, eccentricity and intensity limits one to one. The unit
        /// suffixes in the names are the same on both sides, so no scaling happens.
        /// </summary>
        private SsaObjectFiltersState ConvertSSAObjectFilter(SsaObjectFilters input)
        {
            return new SsaObjectFiltersState
            {
                MaxBurstDuration_sec = input.MaxBurstDuration_sec,
                MinBurstDuration_sec = input.MinBurstDuration_sec,
                MaxBurstRate_min = input.MaxBurstRate_min,
                MinBurstRate_min = input.MinBurstRate_min,
                MaxBurstStrength_au = input.MaxBurstStrength_au,
                MinBurstStrength_au = input.MinBurstStrength_au,
                MaxArea_umSq = input.MaxArea_umSq,
                MaxEccentricity = input.MaxEccentricity,
                MaxMeanIntensity_au = input.MaxMeanIntensity_au,
                MinArea_umSq = input.MinArea_umSq,
                MinEccentricity = input.MinEccentricity,
                MinMeanIntensity_au = input.MinMeanIntensity_au,
            };
        }

        /// <summary>
        /// Writes the shared fields, the SSA scalars and the color settings, then the object
        /// filters. A filter entity is created when the sink has none. source.ObjectFilters must be
        /// non-null because the filter Apply reads it field by field.
        /// </summary>
        public void Apply(SsaProcDefState source, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID,
            SsaProcDef sink, bool alysJobCopy)
        {
            Apply(source, sink.ProcDef, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, alysJobCopy);
            sink.CellBurstThreshold_au = source.CellBurstThreshold_au;
            sink.FilterRadius_sec = source.FilterRadius_sec;
            sink.FramesPerSecond = source.FramesPerSecond;
            sink.MinCellWidth_um = source.MinCellWidth_um;
            ApplyColorEngDefStateSet(source.ColorEngDefs, sink.ProcDef);
            if (sink.SsaObjectFilters == null)
            {
                sink.SsaObjectFilters = new SsaObjectFilters();
            }
            Apply(source.ObjectFilters, sink.SsaObjectFilters);
        }

        private void Apply(SsaObjectFiltersState source, SsaObjectFilters sink)
        {
            sink.MaxBurstDuration_sec = source.MaxBurstDuration_sec;
            sink.MinBurstDuration_sec = source.MinBurstDuration_sec;
            sink.MaxBurstRate_min = source.MaxBurstRate_min;
            sink.MinBurstRate_min = source.MinBurstRate_min;
            sink.MaxBurstStrength_au = source.MaxBurstStrength_au;
            sink.MinBurstStrength_au = source.MinBurstStrength_au;
            sink.MaxArea_umSq = source.MaxArea_umSq;
            sink.MaxEccentricity = source.MaxEccentricity;
            sink.MaxMeanIntensity_au = source.MaxMeanIntensity_au;
            sink.MinArea_umSq = source.MinArea_umSq;
            sink.MinEccentricity = source.MinEccentricity;
            sink.MinMeanIntensity_au = source.MinMeanIntensity_au;
        }

        /// <summary>
        /// Fails when a phase model is present in the state but the caller's database ID is below
        /// 1. For example, a non-null model with ID 0 throws, while ID 5 passes. With a null model,
        /// any ID passes. The message reads pModel.TrainerVersion, so that must be non-null when
        /// the exception is built.
        /// </summary>
        private void AssertPhaseModelID(PhaseModelState pModel, int phaseModelID)
        {
            if (null != pModel && phaseModelID < 1)
            {
                throw new IncuCyteException(
                    $"Did not find an expected phase model. ModelType={pModel.PhaseModelType} TrainerVersionAtSaveID={pModel.TrainerVersion.ID} PKOB={pModel.ProcessingKeepoutBiased}");
            }
        }

        /// <summary>
        /// Only job types that support phase training store a model reference and model size
        /// adjustment. Other types have both cleared to null, so switching a job type away from
        /// training drops the model link. When training is supported and source.PhaseModel is null,
        /// phaseModelID_icdb is stored as given, since the assertion does not check it.
        /// </summary>
        private void Apply(PhaseEngDefState source, PhaseEngDef sink, JobTypeCode jtc, int phaseModelID_icdb)
        {
            if (jtc.ToJobType().SupportsPhaseTraining)
            {
                AssertPhaseModelID(source.PhaseModel, phaseModelID_icdb);

                sink.PhaseModelID = phaseModelID_icdb;
                sink.ModelSizeAdjustment = source.ModelSizeAdjustment;
            }
            else
            {
                sink.PhaseModelID = null;
                sink.ModelSizeAdjustment = null;
            }

            // These two values are copied for every job type, whether or not it supports training.
            sink.HoleFillArea_um2 = source.HoleFillArea_um2;
            sink.SizeAdjustment_pixels = source.SizeAdjustment_pixels;
            // When the state carries no filters, the sink's existing PhaseFilter is left as it was
            // rather than cleared.
            if (null != source.ObjectFilters)
            {
                var src = source.ObjectFilters;
                if (null == sink.PhaseFilter)
                {
                    sink.PhaseFilter = new PhaseFilter();
                }
                sink.PhaseFilter.MinArea_um2 = src.MinArea_um2;
                sink.PhaseFilter.MaxArea_um2 = src.MaxArea_um2;
                sink.PhaseFilter.MinEccentricity = src.MinEccentricity;
                sink.PhaseFilter.MaxEccentricity = src.MaxEccentricity;
            }
        }

        /// <summary>
        /// Each optional part (refinement, segmentation, object filters) is written only when
        /// present in the state. A missing child entity is created first. A part that is null in
        /// the state leaves the matching entity part unchanged.
        /// </summary>
        private void Apply(ColorEngDefState source, ColorEngDef sink)
        {
            sink.SizeAdjustment_pixels = source.SizeAdjustment_pixels;
            sink.HoleFillArea_um2 = source.HoleFillArea_um2;
            if (null != source.RefinementDef)
            {
                if (null == sink.ColorRefinementEngDef)
                {
                    sink.ColorRefinementEngDef = new ColorRefinementEngDef();
                }
                sink.ColorRefinementEngDef.ColorRefinementTypeID = Convert(source.RefinementDef.RefinementType);
                sink.ColorRefinementEngDef.EdgeSensitivity = source.RefinementDef.EdgeSensitivity;
            }
            if (null != source.SegmentationDef)
            {
                if (null == sink.ColorSegmentationEngDef)
                {
                    sink.ColorSegmentationEngDef = new ColorSegmentationEngDef();
                }
                Apply(source.SegmentationDef, sink.ColorSegmentationEngDef);
            }
            if (null != source.ObjectFilters)
            {
                var src = source.ObjectFilters;
                if (null == sink.ColorFilter)
                {
                    sink.ColorFilter = new ColorFilter();
                }
                sink.ColorFilter.MaxArea_um2 = src.MaxArea_um2;
                sink.ColorFilter.MaxEccentricity = src.MaxEccentricity;
                sink.ColorFilter.MaxIntegratedIntensity = src.MaxIntegratedIntensity;
                sink.ColorFilter.MaxMeanIntensity = src.MaxMeanIntensity;
                sink.ColorFilter.MinArea_um2 = src.MinArea_um2;
                sink.ColorFilter.MinEccentricity = src.MinEccentricity;
                sink.ColorFilter.MinIntegratedIntensity = src.MinIntegratedIntensity;
                sink.ColorFilter.MinMeanIntensity = src.MinMeanIntensity;
            }
        }

        /// <summary>
        /// The state's BackgroundRadius_um is stored in the entity's BackgroundSubRadius_um column;
        /// the two names differ but hold the same value.
        /// </summary>
        private void Apply(ColorSegmentationEngDefState source, ColorSegmentationEngDef sink)
        {
            sink.ColorSegmentationTypeID = Convert(source.SegmentationType);
            sink.BackgroundSubRadius_um = source.BackgroundRadius_um;
            sink.BackgroundThreshold1 = source.BackgroundThreshold1;
            sink.HysteresisFactor = source.HysteresisFactor;
        }

        /// <summary>
        /// Copies area limits and the mean and integrated intensity limits for each of the three
        /// color channels, C1 to C3. Nothing is written when the state has no filters, which leaves
        /// any existing OverlapFilter untouched.
        /// </summary>
        private void Apply(OverlapEngDefState source, OverlapEngDef sink)
        {
            if (null != source.ObjectFilters)
            {
                var src = source.ObjectFilters;
                if (null == sink.OverlapFilter)
                {
                    sink.OverlapFilter = new OverlapFilter();
                }
                sink.OverlapFilter.MinArea = src.MinArea;
                sink.OverlapFilter.MaxArea = src.MaxArea;
                sink.OverlapFilter.MinC1MeanIntensity = src.MinC1MeanIntensity;
                sink.OverlapFilter.MaxC1MeanIntensity = src.MaxC1MeanIntensity;
                sink.OverlapFilter.MinC1IntegratedIntensity = src.MinC1IntegratedIntensity;
                sink.OverlapFilter.MaxC1IntegratedIntensity = src.MaxC1IntegratedIntensity;
                sink.OverlapFilter.MinC2MeanIntensity = src.MinC2MeanIntensity;
                sink.OverlapFilter.MaxC2MeanIntensity = src.MaxC2MeanIntensity;
                sink.OverlapFilter.MinC2IntegratedIntensity = src.MinC2IntegratedIntensity;
                sink.OverlapFilter.MaxC2IntegratedIntensity = src.MaxC2IntegratedIntensity;
                sink.OverlapFilter.MinC3MeanIntensity = src.MinC3MeanIntensity;
                sink.OverlapFilter.MaxC3MeanIntensity = src.MaxC3MeanIntensity;
                sink.OverlapFilter.MinC3IntegratedIntensity = src.MinC3IntegratedIntensity;
                sink.OverlapFilter.MaxC3IntegratedIntensity = src.MaxC3IntegratedIntensity;
            }
        }

        /// <summary>
        /// A null input returns null. Otherwise a new entity receives the scalar fields and all
        /// three value lists.
        /// </summary>
        public PhaseModel ConvertPhaseModel(PhaseModelState val)
        {
            if (null == val)
            {
                return null;
            }

            var result = new PhaseModel();
            ApplyPhaseModel(val, result);
            return result;
        }

        /// <summary>
        /// The scalar fields are written first, then weights, means and covariances are appended as
        /// child rows. The Add methods do not clear existing rows, so applying this to an entity
        /// that already has rows adds to them.
        /// </summary>
        public void ApplyPhaseModel(PhaseModelState source, PhaseModel sink)
        {
            ApplyPhaseModelNonRecursive(source, sink);
            AddPhaseModelWeights(source, sink);
            AddPhaseModelMeans(source, sink);
            AddPhaseModelCovariances(source, sink);
        }

        /// <summary>
        /// Copies only the scalar columns. source.Values and source.TrainerVersion must be
        /// non-null. Cluster and dimension counts are copied as given and are not checked against
        /// the list lengths.
        /// </summary>
        public void ApplyPhaseModelNonRecursive(PhaseModelState source, PhaseModel sink)
        {
            sink.PhaseModelID = source.PhaseModelID;
            sink.PhaseModelTypeID = Convert(source.PhaseModelType);
            sink.ClusterCount = source.Values.ClusterCount;
            sink.DimensionCount = source.Values.DimensionCount;
            sink.TrainerVersionAtSave = source.TrainerVersion.ID;
            sink.ProcessingKeepoutBiased_pixels = source.ProcessingKeepoutBiased;
        }

        /// <summary>
        /// Each weight becomes one row whose Index0 is its zero-based list position, which
        /// preserves order. For example, weights [0.2, 0.8] give rows (0, 0.2) and (1, 0.8). An
        /// empty list adds no rows.
        /// </summary>
        public void AddPhaseModelWeights(PhaseModelState val, PhaseModel result)
        {
            for (int i = 0; i < val.Values.Weights.Count; i++)
            {
                var w = new PhaseModelWeight
                {
                    Index0 = i,
                    Value = val.Values.Weights[i]
                };
                result.Weights.Add(w);
            }
        }

        /// <summary>
        /// Same indexing as the weights: each mean becomes a row keyed by its zero-based position
        /// in the Means list.
        /// </summary>
        public void AddPhaseModelMeans(PhaseModelState val, PhaseModel result)
        {
            for (int i = 0; i < val.Values.Means.Count; i++)
            {
                var w = new PhaseModelMean
                {
                    Index0 = i,
                    Value = val.Values.Means[i]
                };
                result.Means.Add(w);
            }
        }

        /// <summary>
        /// Covariances are stored as a single indexed sequence in list order, with Index0 as the
        /// zero-based position. Any layout of that list is not interpreted here.
        /// </summary>
        public void AddPhaseModelCovariances(PhaseModelState val, PhaseModel result)
        {
            for (int i = 0; i < val.Values.Covariances.Count; i++)
            {
                var w = new PhaseModelCovariance
                {
                    Index0 = i,
                    Value = val.Values.Covariances[i]
                };
                result.Covariances.Add(w);
            }
        }

        /// <summary>
        /// A null input returns null. ApplyToState runs first so that result.JobType is available
        /// for ConvertPhase. Scratch wound definitions carry color and phase settings but no
        /// overlap data.
        /// </summary>
        public SwProcDefState ConvertSwProcDef(SwProcDef value)
        {
            if (null == value)
            {
                return null;
            }
            var result = new SwProcDefState();
            ApplyToState(value.ProcDef, result);
            var jobType = result.JobType.ToJobType();
            result.ColorEngDefs = ToColorEngDefStateSet(value.ProcDef.ProcDefColors);
            result.Phase = ConvertPhase(value.PhaseEngDef, jobType);
            return result;
        }

        /// <summary>
        /// Unlike the Basic Analyzer overload, this one always writes phase settings and creates a
        /// PhaseEngDef when the sink has none. source.Phase must therefore be non-null, because the
        /// phase Apply reads its fields directly. Color settings are applied last.
        /// </summary>
        public void Apply(SwProcDefState source, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID,
            int phaseModelID_icdb, SwProcDef sink, bool alysJobCopy)
        {
            Apply(source, sink.ProcDef, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, alysJobCopy);
            if (null == sink.PhaseEngDef)
            {
                sink.PhaseEngDef = new PhaseEngDef();
            }
            Apply(source.Phase, sink.PhaseEngDef, source.JobType, phaseModelID_icdb);
            ApplyColorEngDefStateSet(source.ColorEngDefs, sink.ProcDef);
        }
    }
}
