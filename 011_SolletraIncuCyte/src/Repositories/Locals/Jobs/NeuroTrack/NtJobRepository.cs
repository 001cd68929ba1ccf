/*
 * Stores and reads back NeuroTrack analysis results for one image site: label and mask images,
 * metric rows and per-object rows, for up to three channels (phase neurite, color neurite and
 * nucleus). Each save method casts the shared task result state to NtTaskResultState and handles a
 * channel only when its result is present, so a job without, say, a nucleus channel writes nothing
 * for it. Reads go through NtAlysChannelType, which receives this repository and picks the
 * channel. Each channel's objects use a fixed table name ("NtPhaseObjects", "NtColorObjects",
 * "NtNucleusObjects"), and the save and read paths must use the same name for the same channel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlServerCe;

using Solletra;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Cube = Solletra.IncuCyte.Models.Devices.Optics.Cube;
using NtNucleusMetrics = Solletra.IncuCyte.Models.Data.JobEntityFramework.NtNucleusMetrics;

namespace Solletra.IncuCyte.Repositories.Locals.Jobs.NeuroTrack
{
    public class NtJobRepository : JobTypeRepository
    {
        /// <summary>
        /// The job type comes from the NeuroTrack code, and the two table wraps below point the
        /// base class at the NeuroTrack processing-definition and version tables.
        /// </summary>
        public override JobType JobType => JobTypeCode.NeuroTrack.ToJobType();

        public override IJobTypeProcDefsTableWrap JobTypeProcDefsTableWrap => IcDbTableWraps.NtProcDefs;
        public override IJobTypeVersionsTableWrap VersionsTableWrap => IcDbTableWraps.NtVersions;

        public NtJobRepository( LocalRepositorySet aRepository, JobRepositoryLockSet aLocks )
            : base( aRepository, aLocks )
        { }

        /// <summary>
        /// Writes the images for each present channel. The phase channel saves its labels as the
        /// cell mask and its mask as the neurite mask. The color neurite channel saves its mask
        /// together with the background image and subtraction histogram, then its labels. The
        /// nucleus channel saves only its labels, through the background path.
        /// </summary>
        protected override void SaveTaskResultBytes(
            int jobID, JobTaskResultState taskResultState, int jobTaskId,
            ScanDateTime sdt, Swell sw, SwellSite sws,
            Cube cube )
        {
            // The cast throws InvalidCastException if a state from another job type reaches this
            // repository.
            var state = (NtTaskResultState) taskResultState;

            if( state.ChannelTaskResults.PhaseNeurite != null )
            {
                this.SaveLabelsImage(
                    jobID, sdt, sw, sws, JobImageTypeCode.NogPhaseCellMask,
                    state.ChannelTaskResults.PhaseNeurite.Labels );

                this.SaveMaskImage(
                    jobID, sdt, sw, sws, JobImageTypeCode.NogPhaseNeuriteMask,
                    state.ChannelTaskResults.PhaseNeurite.Mask );
            }

            var colorNeurite = state.ChannelTaskResults.ColorNeurite;
            if( colorNeurite != null )
            {
                var jitc = JobImageTypeCode.NogColorNeuriteMask;

                byte[] backgroundImageBytes = state.ColorNeuriteBackground;

                // The color image type is looked up from the vessel image type recorded for this
                // job and image type code. The background type is derived from that image type's
                // channel, so the background plane matches the channel that was analysed.
                var colorImageType = RepositorySet.Images.GetNtImageScanVesselTypeCode( jobID, jitc )
                    .ToColorImageTypeCode()
                    .ToColorImageType();
                var bkgdImageType = colorImageType.ChannelType.CreateBackgroundSinglePlaneImageType();

                var subtractionHistogram = state.ColorNeuriteBackgroundSubHistogram;

                // The background image type is passed twice, once for each of two separate
                // parameters. The mask is written as 8-bit grayscale.
                Save_AlysImage_Background_Histogram(
                    jobID,
                    sdt, sw, sws,
                    jitc,
                    colorNeurite.Mask,
                    jobTaskId,
                    colorImageType,
                    bkgdImageType, backgroundImageBytes, bkgdImageType,
                    subtractionHistogram,
                    ImageFileTypeCode.TiffGray8 );

                this.SaveLabelsImage(
                    jobID, sdt, sw, sws, JobImageTypeCode.NogColorCellMask,
                    state.ChannelTaskResults.ColorNeurite.Labels );
            }

            var nucleus = state.ChannelTaskResults.Nucleus;
            if( nucleus != null )
            {
                var jitc = JobImageTypeCode.NogNucleusMask;

                byte[] backgroundImageBytes = state.NucleusBackground;

                var colorImageType = RepositorySet.Images.GetNtImageScanVesselTypeCode( jobID, jitc )
                    .ToColorImageTypeCode()
                    .ToColorImageType();
                var bkgdImageType = colorImageType.ChannelType.CreateBackgroundSinglePlaneImageType();

                var subtractionHistogram = state.NucleusBackgroundSubHistogram;

                // Here the nucleus labels, not a mask, are the analysis image. They are written as
                // a 32-bit labeled TIFF rather than the 8-bit grayscale used for the color neurite
                // mask.
                Save_AlysImage_Background_Histogram(
                    jobID,
                    sdt, sw, sws,
                    jitc,
                    nucleus.Labels,
                    jobTaskId,
                    colorImageType,
                    bkgdImageType, backgroundImageBytes, bkgdImageType,
                    subtractionHistogram,
                    ImageFileTypeCode.TiffLabeled32 );
            }
        }

        /// <summary>
        /// Builds one metrics row per present channel and only queues it with InsertOnSubmit.
        /// Nothing is submitted to the database in this method. The null-conditional reads skip a
        /// channel when either the channel result or its metrics is null.
        /// </summary>
        protected override void SaveTaskResultMetrics(
            JobTaskResultState taskResultState,
            int jobTaskId )
        {
            var state = (NtTaskResultState) taskResultState;

            var nog = state.ChannelTaskResults.PhaseNeurite;
            var nogMetrics = nog?.Metrics;
            if( nogMetrics != null )
            {
                // The phase and color neurite metrics share the INtNeuriteMetricsState interface
                // but go to separate tables. A metrics object that does not implement that
                // interface makes this cast throw.
                var obj = new Solletra.IncuCyte.Models.Data.JobEntityFramework.NtPhaseNeuriteMetrics(
                    (INtNeuriteMetricsState) nogMetrics, jobTaskId );
                this.JobEntityDB.NtPhaseNeuriteMetrics.InsertOnSubmit( obj );
            }

            var nogColorNeurite = state.ChannelTaskResults.ColorNeurite;
            var nogColorNeuriteMetrics = nogColorNeurite?.Metrics;
            if( nogColorNeuriteMetrics != null )
            {
                var obj = new Solletra.IncuCyte.Models.Data.JobEntityFramework.NtColorNeuriteMetrics(
                    (INtNeuriteMetricsState) nogColorNeuriteMetrics, jobTaskId );
                this.JobEntityDB.NtColorNeuriteMetrics.InsertOnSubmit( obj );
            }

            var nog2Nucleus = state.ChannelTaskResults.Nucleus;
            var nog2NucleusMetrics = nog2Nucleus?.Metrics;
            if( nog2NucleusMetrics != null )
            {
                var obj = new Solletra.IncuCyte.Models.Data.JobEntityFramework.NtNucleusMetrics(
                    (INtNucleusMetricsState) nog2NucleusMetrics, jobTaskId );
                this.JobEntityDB.NtNucleusMetrics.InsertOnSubmit( obj );
            }
        }

        /// <summary>
        /// Inserts the object rows for each present channel through the same SqlCeCommand. Phase
        /// objects use the phase-object insert. Color neurite and nucleus objects both use the
        /// basic color-object insert, and differ only in the target table.
        /// </summary>
        protected override void SaveTaskResultObjects(
            SqlCeCommand cmd, int jobID, JobTaskResultState taskResultState,
            ScanDateTime sdt, Swell sw, SwellSite sws )
        {
            var state = (NtTaskResultState) taskResultState;

            var nogPhase = state.ChannelTaskResults.PhaseNeurite;
            if( nogPhase != null )
            {
                var nogPhaseNeurite = nogPhase.Objects;
                this.InsertPhaseObjects(
                    cmd, jobID, sdt, sw, sws, "NtPhaseObjects", nogPhaseNeurite, false );
            }

            var nogColorNeurite = state.ChannelTaskResults.ColorNeurite;
            if( nogColorNeurite != null )
            {
                var nogColorNeuriteObjects = nogColorNeurite.Objects;
                this.InsertBasicColorObjects(
                    cmd, jobID, sdt, sw, sws, "NtColorObjects", nogColorNeuriteObjects );
            }

            var nogNucleus = state.ChannelTaskResults.Nucleus;
            if( nogNucleus != null )
            {
                var nogNucleusObjects = nogNucleus.Objects;
                this.InsertBasicColorObjects(
                    cmd, jobID, sdt, sw, sws, "NtNucleusObjects", nogNucleusObjects );
            }
        }

        /// <summary>
        /// Casts to NtAlysChannelType, which throws for a channel type from another job, and passes
        /// this repository so the channel type can choose which of the Get methods below to call.
        /// </summary>
        public override ObjectTransport GetObjects(
            ImageStackIdentifierState id, bool includeBackground,
            AlysChannelType act )
        {
            var ncht = (NtAlysChannelType) act;
            return ncht.GetObjects( this, id, includeBackground );
        }

        public ObjectTransport<IPhaseObject> GetPhaseNeuriteObjects(
            ImageStackIdentifierState id, bool includeBackground )
        {
            // The table name must match the one used in SaveTaskResultObjects, or the read returns
            // another channel's objects or none.
            return this.GetPhaseObjects( id, includeBackground, "NtPhaseObjects" );
        }

        public ObjectTransport<IBasicColorObject> GetColorNeuriteObjects(
            ImageStackIdentifierState id, bool includeBackground )
        {
            return this.GetColorObjects( id, includeBackground, "NtColorObjects" );
        }

        public ObjectTransport<IBasicColorObject> GetNucleusObjects(
            ImageStackIdentifierState id, bool includeBackground )
        {
            return this.GetColorObjects( id, includeBackground, "NtNucleusObjects" );
        }

        /// <summary>
        /// ToList materializes the channel's metric sets before returning them.
        /// </summary>
        public override List<MetricSetState>
            GetMetrics( int jobID, DateTime scanDateTime, AlysChannelType act )
        {
            var cht = (NtAlysChannelType) act;
            var mset = cht.GetMetrics( this, jobID, scanDateTime );
            return mset.ToList();
        }

        public IEnumerable<MetricSetState<INtNeuriteMetrics>>
            GetPhaseNeuriteMetrics( int jobID, DateTime scanDateTime )
        {
            // The selector picks the NeuroTrack metrics table, and JDbTypeConverter.Convert maps
            // each row to the domain interface. Color neurite metrics share INtNeuriteMetrics but
            // read their own table.
            return this.GetMetrics<INtNeuriteMetrics, NtPhaseNeuriteMetrics>( jobID, scanDateTime,
                t => t.NtPhaseNeuriteMetrics,
                JDbTypeConverter.Convert );
        }

        public IEnumerable<MetricSetState<INtNeuriteMetrics>>
            GetColorNeuriteMetrics( int jobID, DateTime scanDateTime )
        {
            return this.GetMetrics<INtNeuriteMetrics, NtColorNeuriteMetrics>( jobID, scanDateTime,
                t => t.NtColorNeuriteMetrics,
                JDbTypeConverter.Convert );
        }

        public IEnumerable<MetricSetState<INtNucleusMetrics>>
            GetNucleusMetrics( int jobID, DateTime scanDateTime )
        {
            return this.GetMetrics<INtNucleusMetrics, NtNucleusMetrics>( jobID, scanDateTime,
                t => t.NtNucleusMetrics,
                JDbTypeConverter.Convert );
        }

        /// <summary>
        /// The object query is passed as a delegate, so the base GetTaskResult decides when and
        /// whether to load the phase objects.
        /// </summary>
        public override AlysChannelTaskResultState
            GetPhaseTaskResult(
                JobTaskIdentifierState id,
                JobImageInfoState info,
                JobImageTypeCode jitc )
        {
            return this.GetTaskResult<IPhaseObject, INtNeuriteMetrics>(
                id, info, AlysChannelTypeCode.PhaseNeurite,
                () => this.GetPhaseObjects( id, "NtPhaseObjects", true, false ) );
        }

        public AlysChannelTaskResultState GetColorNeuriteTaskResult(
            JobTaskIdentifierState id, JobImageInfoState info )
        {
            return this.GetTaskResult<IBasicColorObject, INtNeuriteMetrics>(
                id, info, AlysChannelTypeCode.ColorNeurite,
                () => this.GetBasicColorObjects( id, "NtColorObjects", true ) );
        }

        public AlysChannelTaskResultState GetNucleusTaskResult(
            JobTaskIdentifierState id, JobImageInfoState info )
        {
            // The nucleus result uses the NeuroTrack-specific NtNucleus channel code and the
            // nucleus metrics interface, while the objects are read as basic color objects from
            // "NtNucleusObjects".
            return this.GetTaskResult<IBasicColorObject, INtNucleusMetrics>(
                id, info, AlysChannelTypeCode.NtNucleus,
                () => this.GetBasicColorObjects( id, "NtNucleusObjects", true ) );
        }
    }
}
