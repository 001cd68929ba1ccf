/*
 * Saves and reads back the per-channel results of chemotaxis analysis jobs: phase, plus color 1, 2
 * and 3, each split into a top and a bottom view. On the save side, three overrides take the
 * generic task result state and cast it to ChemoTaskResultState. They walk the channels in a fixed
 * top-then-bottom order and skip any channel whose result is null. Mask images, histograms and
 * object rows for bottom channels are written only when the job's ChemoJobType has IncludeBottom
 * set. On the read side, GetObjects and GetMetrics hand this repository to the AlysChannelType.
 * The typed overloads below then resolve the chemo-specific table name or metrics selector from
 * the channel type and call the shared base lookups. The job's chemo settings are looked up fresh
 * by job ID through RepositorySet.Jobs on each save of images and objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Histograms;
using Solletra.IncuCyte.Models.Domain.Images.Factories;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Repositories.Locals.Jobs.Chemotaxis
{
    /// <summary>
    /// Abstract, with a protected constructor, so it is only used through derived repositories.
    /// They inherit all the chemo save and read logic here.
    /// </summary>
    public abstract class ChemoJobRepository : JobTypeRepository
    {
        #region properties

        /// <summary>
        /// Every chemo repository reads and writes processing definitions through the shared
        /// ChemoProcDefs table wrap. GetProcDef then casts the stored state to ChemoProcDefState.
        /// </summary>
        public override IJobTypeProcDefsTableWrap JobTypeProcDefsTableWrap
        {
            get { return IcDbTableWraps.ChemoProcDefs; }
        }

        #endregion

        protected ChemoJobRepository(
            LocalRepositorySet aRepository,
            JobRepositoryLockSet aLocks)
            : base(aRepository, aLocks)
        { }

        /// <summary>
        /// Uses an "as" cast, so it returns null rather than throwing when the job's type is not a
        /// ChemoJobType. Callers decide what null means.
        /// </summary>
        public ChemoJobType GetChemoJobType(
      int jobID)
        {
            var jobType = RepositorySet.Jobs.GetJobTypeByJobID(jobID);
            return jobType as ChemoJobType;
        }

        #region performing inserts or updates for table entry

        protected override void SaveTaskResultBytes(
          int jobID,
          JobTaskResultState taskResultState,
          int jobTaskId,
          ScanDateTime sdt, Swell sw, SwellSite sws, Cube cube)
        {
            // A direct cast: a non-chemo result state raises InvalidCastException before anything
            // is saved.
            var ctrs = (ChemoTaskResultState)taskResultState;
            var job = GetChemoJobType(jobID);
            // The job type supplies IncludeBottom, HasPreProcImages and the top histogram image
            // types, so saving cannot continue without it.
            if (job == null)
            {
                throw new UnexpectedCaseException(
                  "When saving chemo task results it is unexpected to be unable to determine the chemo job type.");
            }

            // Phase channels get only a label mask: no background, histogram or pre-processed
            // image is stored for them.
            var phtop = ctrs.ChannelTaskResults.PhaseTop;
            if (phtop != null)
            {
                SaveLabelsImage(
                  jobID, sdt, sw, sws,
                  JobImageTypeCode.ChemoPhaseTopMask, phtop.Labels);
            }

            // A bottom result that is present is silently ignored when the job does not include
            // the bottom view.
            if (job.IncludeBottom)
            {
                var phbot = ctrs.ChannelTaskResults.PhaseBottom;
                if (phbot != null)
                {
                    SaveLabelsImage(
                      jobID, sdt, sw, sws, JobImageTypeCode.ChemoPhaseBottomMask, phbot.Labels);
                }
            }

            // One file type is shared by every pre-processed color image saved below, top and
            // bottom alike.
            var fileType = ChemoColorPreProcImageType.SaveFileType;

            // Top color channels store the label mask, a background image and a histogram in one
            // combined call. The mask is written as a 32-bit labeled TIFF.
            var c1top = ctrs.ChannelTaskResults.Color1Top;
            if (c1top != null)
            {
                const JobImageTypeCode jitc = JobImageTypeCode.ChemoColor1TopMask;
                var c1tb = ctrs.C1TopBackground;
                var ctype = new ChemoColor1TopImageType();
                var btype = new ChemoColor1TopBackgroundImageType();
                var ptctype = JobImageTypeCode.ChemoColor1TopPreProc;
                // The histogram image type comes from the job rather than a fixed class, so it can
                // differ per job.
                var hist = job.CreateC1TopHistogramImageType();
                var his = ctrs.C1TopHistogram;
                Save_AlysImage_Background_Histogram(
                  jobID, sdt, sw, sws,
                  jitc, c1top.Labels,
                  jobTaskId,
                  ctype, btype, c1tb,
                  hist, his, ImageFileTypeCode.TiffLabeled32);

                // Top pre-processed images are optional per job, whereas the bottom branches below
                // save their pre-processed image whenever the bottom result exists.
                if (job.HasPreProcImages)
                {
                    SaveAlysImage(jobID, sdt, sw, sws, ptctype, fileType, c1top.PreProc);
                }
            }

            if (job.IncludeBottom)
            {
                var c1bot = ctrs.ChannelTaskResults.Color1Bottom;
                if (c1bot != null)
                {
                    // Bottom color channels have no background image. Labels, pre-processed image
                    // and histogram are saved by three separate calls.
                    const JobImageTypeCode jitc = JobImageTypeCode.ChemoColor1BottomMask;
                    // The pre-processed image type is used twice: its TypeCode names the saved
                    // image, and the type itself tags the histogram.
                    var ctype = new ChemoColor1BottomPreProcImageType();
                    var his = ctrs.C1BottomHistogram;

                    SaveLabelsImage(jobID, sdt, sw, sws, jitc, c1bot.Labels);
                    SaveAlysImage(jobID, sdt, sw, sws, ctype.TypeCode, fileType, c1bot.PreProc);
                    SaveImageHistogram(jobID, sdt, sw, sws, ctype, his);
                }
            }

            // Same steps as color 1 top, wired to the color 2 results, background, histogram and
            // type codes.
            var c2top = ctrs.ChannelTaskResults.Color2Top;
            if (c2top != null)
            {
                const JobImageTypeCode jitc = JobImageTypeCode.ChemoColor2TopMask;
                var c2tb = ctrs.C2TopBackground;
                var ctype = new ChemoColor2TopImageType();
                var btype = new ChemoColor2TopBackgroundImageType();
                var ptctype = JobImageTypeCode.ChemoColor2TopPreProc;
                var hist = job.CreateC2TopHistogramImageType();
                var his = ctrs.C2TopHistogram;
                Save_AlysImage_Background_Histogram(
                  jobID, sdt, sw, sws,
                  jitc, c2top.Labels,
                  jobTaskId,
                  ctype, btype, c2tb,
                  hist, his, ImageFileTypeCode.TiffLabeled32);

                if (job.HasPreProcImages)
                {
                    SaveAlysImage(jobID, sdt, sw, sws, ptctype, fileType, c2top.PreProc);
                }
            }

            // Same bottom handling as color 1, using the color 2 bottom result and histogram.
            if (job.IncludeBottom)
            {
                var c2bot = ctrs.ChannelTaskResults.Color2Bottom;
                if (c2bot != null)
                {
                    const JobImageTypeCode jitc = JobImageTypeCode.ChemoColor2BottomMask;
                    var ctype = new ChemoColor2BottomPreProcImageType();
                    var his = ctrs.C2BottomHistogram;

                    SaveLabelsImage(jobID, sdt, sw, sws, jitc, c2bot.Labels);
                    SaveAlysImage(jobID, sdt, sw, sws, ctype.TypeCode, fileType, c2bot.PreProc);
                    SaveImageHistogram(jobID, sdt, sw, sws, ctype, his);
                }
            }

            // Same steps as color 1 top, wired to the color 3 results, background, histogram and
            // type codes.
            var c3top = ctrs.ChannelTaskResults.Color3Top;
            if (c3top != null)
            {
                const JobImageTypeCode jitc = JobImageTypeCode.ChemoColor3TopMask;
                var c3tb = ctrs.C3TopBackground;
                var ctype = new ChemoColor3TopImageType();
                var btype = new ChemoColor3TopBackgroundImageType();
                var ptctype = JobImageTypeCode.ChemoColor3TopPreProc;
                var hist = job.CreateC3TopHistogramImageType();
                var his = ctrs.C3TopHistogram;
                Save_AlysImage_Background_Histogram(
                  jobID, sdt, sw, sws,
                  jitc, c3top.Labels,
                  jobTaskId,
                  ctype, btype, c3tb,
                  hist, his, ImageFileTypeCode.TiffLabeled32);

                if (job.HasPreProcImages)
                {
                    SaveAlysImage(jobID, sdt, sw, sws, ptctype, fileType, c3top.PreProc);
                }
            }

            // Same bottom handling as color 1, using the color 3 bottom result and histogram.
            if (job.IncludeBottom)
            {
                var c3bot = ctrs.ChannelTaskResults.Color3Bottom;
                if (c3bot != null)
                {
                    const JobImageTypeCode jitc = JobImageTypeCode.ChemoColor3BottomMask;
                    var ctype = new ChemoColor3BottomPreProcImageType();
                    var his = ctrs.C3BottomHistogram;

                    SaveLabelsImage(jobID, sdt, sw, sws, jitc, c3bot.Labels);
                    SaveAlysImage(jobID, sdt, sw, sws, ctype.TypeCode, fileType, c3bot.PreProc);
                    SaveImageHistogram(jobID, sdt, sw, sws, ctype, his);
                }
            }
        }

        /// <summary>
        /// Unlike the image and object saves, this method does not look up the job and has no
        /// IncludeBottom check. A metrics row is queued for every non-null channel, bottom ones
        /// included.
        /// </summary>
        protected override void SaveTaskResultMetrics(
          JobTaskResultState taskResultState,
          int jobTaskId)
        {
            var ctrs = (ChemoTaskResultState)taskResultState;
            var phtop = ctrs.ChannelTaskResults.PhaseTop;
            if (phtop != null)
            {
                // The converter stamps jobTaskId into the row, which is how metrics are tied to
                // their task. InsertOnSubmit only queues the row; it is written when the entity
                // context submits its changes.
                var met = JDbTypeConverter.ConvertChemoPhaseTopMetrics(phtop.Metrics, jobTaskId);
                this.JobEntityDB.ChemoPhaseTopMetrics.InsertOnSubmit(met);
            }

            var phbot = ctrs.ChannelTaskResults.PhaseBottom;
            if (phbot != null)
            {
                var met = JDbTypeConverter.ConvertChemoPhaseBottomMetrics(phbot.Metrics, jobTaskId);
                this.JobEntityDB.ChemoPhaseBottomMetrics.InsertOnSubmit(met);
            }

            var c1top = ctrs.ChannelTaskResults.Color1Top;
            if (c1top != null)
            {
                var met = JDbTypeConverter.ConvertChemoColor1TopMetrics(c1top.Metrics, jobTaskId);
                this.JobEntityDB.ChemoColor1TopMetrics.InsertOnSubmit(met);
            }

            var c1bot = ctrs.ChannelTaskResults.Color1Bottom;
            if (c1bot != null)
            {
                var met = JDbTypeConverter.ConvertChemoColor1BottomMetrics(c1bot.Metrics, jobTaskId);
                this.JobEntityDB.ChemoColor1BottomMetrics.InsertOnSubmit(met);
            }

            var c2top = ctrs.ChannelTaskResults.Color2Top;
            if (c2top != null)
            {
                var met = JDbTypeConverter.ConvertChemoColor2TopMetrics(c2top.Metrics, jobTaskId);
                this.JobEntityDB.ChemoColor2TopMetrics.InsertOnSubmit(met);
            }

            var c2bot = ctrs.ChannelTaskResults.Color2Bottom;
            if (c2bot != null)
            {
                var met = JDbTypeConverter.ConvertChemoColor2BottomMetrics(c2bot.Metrics, jobTaskId);
                this.JobEntityDB.ChemoColor2BottomMetrics.InsertOnSubmit(met);
            }

            var c3top = ctrs.ChannelTaskResults.Color3Top;
            if (c3top != null)
            {
                var met = JDbTypeConverter.ConvertChemoColor3TopMetrics(c3top.Metrics, jobTaskId);
                this.JobEntityDB.ChemoColor3TopMetrics.InsertOnSubmit(met);
            }

            var c3bot = ctrs.ChannelTaskResults.Color3Bottom;
            if (c3bot != null)
            {
                var met = JDbTypeConverter.ConvertChemoColor3BottomMetrics(c3bot.Metrics, jobTaskId);
                this.JobEntityDB.ChemoColor3BottomMetrics.InsertOnSubmit(met);
            }
        }

        /// <summary>
        /// Object rows go through the caller's SqlCeCommand rather than the entity context. The
        /// table names are passed as string literals and must match the per-channel object tables
        /// exactly.
        /// </summary>
        protected override void SaveTaskResultObjects(
          global::System.Data.SqlServerCe.SqlCeCommand cmd,
          int jobID,
          JobTaskResultState taskResultState,
          ScanDateTime sdt, Swell sw, SwellSite sws)
        {
            var ctrs = (ChemoTaskResultState)taskResultState;
            // The job is needed here only for the IncludeBottom checks that gate the bottom
            // tables.
            var job = GetChemoJobType(jobID);

            var phtop = ctrs.ChannelTaskResults.PhaseTop;
            if (phtop != null)
            {
                var objs = phtop.Objects;
                // Phase objects use InsertPhaseObjects; color channels below use
                // InsertBasicColorObjects, because the two object kinds have different row shapes.
                InsertPhaseObjects(
                  cmd, jobID, sdt, sw, sws, "ChemoPhaseTopObjects", objs, false);
            }

            if (job.IncludeBottom)
            {
                var phbot = ctrs.ChannelTaskResults.PhaseBottom;
                if (phbot != null)
                {
                    var objs = phbot.Objects;
                    InsertPhaseObjects(
                      cmd, jobID, sdt, sw, sws, "ChemoPhaseBottomObjects", objs, false);
                }
            }

            // Color tables follow the pattern Chemo, then ColorN, then Top or Bottom, then
            // Objects. Renaming a table means changing the matching literal here.
            var c1top = ctrs.ChannelTaskResults.Color1Top;
            if (c1top != null)
            {
                var objs = c1top.Objects;
                InsertBasicColorObjects(
                  cmd, jobID, sdt, sw, sws, "ChemoColor1TopObjects", objs);
            }

            if (job.IncludeBottom)
            {
                var c1bot = ctrs.ChannelTaskResults.Color1Bottom;
                if (c1bot != null)
                {
                    var objs = c1bot.Objects;
                    InsertBasicColorObjects(
                      cmd, jobID, sdt, sw, sws, "ChemoColor1BottomObjects", objs);
                }                
            }

            var c2top = ctrs.ChannelTaskResults.Color2Top;
            if (c2top != null)
            {
                var objs = c2top.Objects;
                InsertBasicColorObjects(
                  cmd, jobID, sdt, sw, sws, "ChemoColor2TopObjects", objs);
            }

            if (job.IncludeBottom)
            {
                var c2bot = ctrs.ChannelTaskResults.Color2Bottom;
                if (c2bot != null)
                {
                    var objs = c2bot.Objects;
                    InsertBasicColorObjects(
                      cmd, jobID, sdt, sw, sws, "ChemoColor2BottomObjects", objs);
                }
            }

            var c3top = ctrs.ChannelTaskResults.Color3Top;
            if (c3top != null)
            {
                var objs = c3top.Objects;
                InsertBasicColorObjects(
                  cmd, jobID, sdt, sw, sws, "ChemoColor3TopObjects", objs);
            }

            if (job.IncludeBottom)
            {
                var c3bot = ctrs.ChannelTaskResults.Color3Bottom;
                if (c3bot != null)
                {
                    var objs = c3bot.Objects;
                    InsertBasicColorObjects(
                      cmd, jobID, sdt, sw, sws, "ChemoColor3BottomObjects", objs);
                }
            }
        }

        #endregion

        #region get task result members

        #region procdef

        /// <summary>
        /// Rebuilds a processing definition from the job's stored state rather than reading a
        /// cached object, so each call returns a new instance.
        /// </summary>
        public override ProcDef GetProcDef(
          int jobID)
        {
            var job = this.GetJob<ChemoJobState>(jobID);
            // The cast throws if the stored proc def state is not a ChemoProcDefState.
            var state = (ChemoProcDefState)job.ProcDef;
            // CreateChemoProcDef is given a new ThrowingScanVesselImageFactory as its image
            // factory argument.
            var scanner = new ThrowingScanVesselImageFactory();
            var procDef = ChemoProcDef.CreateChemoProcDef(
              state, scanner);
            return procDef;
        }

        #endregion

        #region objects

        /// <summary>
        /// The channel type receives this repository and performs the lookup itself. The typed
        /// GetPhaseObjects and GetColorObjects overloads below are the entry points it can use.
        /// </summary>
        public override ObjectTransport GetObjects(
          ImageStackIdentifierState id,
          bool includeBackground,
          AlysChannelType act)
        {
            var transports = act.GetObjects(
              this, id, includeBackground);
            return transports;
        }

        /// <summary>
        /// Resolves the chemo object table from the phase channel type, then delegates to the
        /// inherited lookup that takes a table name.
        /// </summary>
        public ObjectTransport<IPhaseObject> GetPhaseObjects(
          ImageStackIdentifierState id,
          bool includeBackground,
          PhaseAlysChannelType act)
        {
            var transports = this.GetPhaseObjects(
              id, includeBackground, act.ChemoObjectsTableName);
            return transports;
        }

        /// <summary>
        /// Same as the phase overload, but for color channels and color object rows.
        /// </summary>
        public ObjectTransport<IBasicColorObject> GetColorObjects(
          ImageStackIdentifierState id,
          bool includeBackground,
          CoreColorAlysChannelType act)
        {
            var transports = this.GetColorObjects(
              id, includeBackground, act.ChemoObjectsTableName);
            return transports;
        }

        #endregion

        #region metrics

        /// <summary>
        /// As with objects, the channel type chooses the metrics query. ToList forces the sequence
        /// to be enumerated before returning.
        /// </summary>
        public override List<MetricSetState> GetMetrics(
          int jobID,
          DateTime scanDateTime,
          AlysChannelType act)
        {
            var mets = act.GetMetrics(this, jobID, scanDateTime);
            return mets.ToList();
        }

        /// <summary>
        /// Passes act.GetChemoMetrics as a method group, so the channel type supplies the
        /// chemo-specific metrics selection used by the shared lookup.
        /// </summary>
        public IEnumerable<MetricSetState<IPhaseMetrics>> GetPhaseMetrics(
          int jobID,
          DateTime scanDateTime,
          PhaseAlysChannelType act)
        {
            var mets = this.GetPhaseMetrics(jobID, scanDateTime, act.GetChemoMetrics);
            return mets;
        }

        /// <summary>
        /// Color counterpart of GetPhaseMetrics, using the color channel's chemo metrics selector.
        /// </summary>
        public IEnumerable<MetricSetState<IBasicColorMetrics>> GetColorMetrics(
          int jobID,
          DateTime scanDateTime,
          CoreColorAlysChannelType act)
        {
            var mets = this.GetColorMetrics(jobID, scanDateTime, act.GetChemoMetrics);
            return mets;
        }

        #endregion

        #region taskresult

        /// <summary>
        /// Object loading is passed as a lambda, so GetTaskResult decides whether and when the
        /// color objects are read from the channel's chemo table.
        /// </summary>
        public override AlysChannelTaskResultState GetColorTaskResult(
          JobTaskIdentifierState id,
          JobImageInfoState info,
          ColorAlysChannelType act)
        {
            var tr = this.GetTaskResult<IBasicColorObject, IBasicColorMetrics>(
              id, info, act.Code,
              () => this.GetBasicColorObjects(id, act.ChemoObjectsTableName, true));
            return tr;
        }

        /// <summary>
        /// Takes an image type code instead of a channel type. The object table and channel are
        /// derived from the code's job image type.
        /// </summary>
        public override AlysChannelTaskResultState GetPhaseTaskResult(
          JobTaskIdentifierState id,
          JobImageInfoState info,
          JobImageTypeCode jitc)
        {
            // The cast throws if the code does not map to a ChemoPhaseMaskType, so only chemo
            // phase mask codes are valid here.
            var jit = (ChemoPhaseMaskType)jitc.ToJobImageType();
            var otn = jit.JobjectTableName;
            var act = jit.AlysChannelType;
            // As in the color case, phase objects are fetched lazily through the lambda. The
            // channel code comes from the mask type, not from a caller argument.
            var tr = GetTaskResult<IPhaseObject, IPhaseMetrics>(
              id, info, act.Code,
              () => GetPhaseObjects(id, otn, true, false));
            return tr;
        }

        #endregion

        #endregion
    }
}
