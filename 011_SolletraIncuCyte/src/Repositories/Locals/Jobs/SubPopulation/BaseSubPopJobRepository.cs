/*
 * Saves and reads back sub-population analysis results for a job. Each save override first casts
 * the generic task result state to SubPopTaskResultState. It then writes the phase label image,
 * the background image and histogram for each color channel present, the phase metrics and the
 * phase objects. Reads by channel hand this repository to an AlysChannelType, which picks the read
 * to run, while GetSubPopObjectsComplete gathers objects for every image site of one scan time.
 * Metric rows are only queued with InsertOnSubmit, and nothing in this class submits them.
 */
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Devices.Optics;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;

using Domain_SwellState = Solletra.IncuCyte.Models.Domain.Vessels.SwellState;
using SubPopMetrics = Solletra.IncuCyte.Models.Data.JobEntityFramework.SubPopMetrics;

namespace Solletra.IncuCyte.Repositories.Locals.Jobs.SubPopulation
{
    public abstract class BaseSubPopJobRepository : JobTypeRepository
    {
        public BaseSubPopJobRepository(LocalRepositorySet aRepository, JobRepositoryLockSet aLocks)
            : base(aRepository, aLocks)
        {
        }

        protected override void SaveTaskResultBytes(
            int jobID,
            JobTaskResultState taskResultState,
            int jobTaskId,
            ScanDateTime sdt,
            Swell sw,
            SwellSite sws,
            Cube cube)
        {
            // The cast throws if the state is any other result type, so callers must pass a
            // SubPopTaskResultState.
            var ts  = (SubPopTaskResultState)taskResultState;
            {
                // The phase label image is saved with no null check, so Phase must always be
                // present, unlike the color channels below.
                var ctr = ts.ChannelTaskResults.Phase;
                SaveLabelsImage(
                    jobID,
                    sdt,
                    sw,
                    sws,
                    JobImageTypeCode.SubPopPhaseMask,
                    ctr.Labels);
            }

            // Color channels are optional, and a background and histogram are saved only for
            // channels that have a result. The same background image type instance fills two
            // parameters of the call.
            if (ts.ChannelTaskResults.Color1 != null)
            {
                var bg = new C1BackgroundSinglePlaneImageType();
                Save_Background_Histogram(
                    jobID, 
                    sdt,
                    sw,
                    sws,
                    jobTaskId,
                    new Color1SinglePlaneImageType(),
                    bg,
                    ts.C1Background,
                    bg,
                    ts.C1BackgroundSubHistogram);
            }

            if (ts.ChannelTaskResults.Color2 != null)
            {
                var bg = new C2BackgroundSinglePlaneImageType();
                Save_Background_Histogram(
                    jobID, 
                    sdt,
                    sw,
                    sws,
                    jobTaskId,
                    new Color2SinglePlaneImageType(),
                    bg,
                    ts.C2Background,
                    bg,
                    ts.C2BackgroundSubHistogram);
            }

            if (ts.ChannelTaskResults.Color3 != null)
            {
                var bg = new C3BackgroundSinglePlaneImageType();
                Save_Background_Histogram(
                    jobID, 
                    sdt,
                    sw,
                    sws,
                    jobTaskId,
                    new Color3SinglePlaneImageType(),
                    bg,
                    ts.C3Background,
                    bg,
                    ts.C3BackgroundSubHistogram);
            }
        }

        protected override void SaveTaskResultMetrics(
            JobTaskResultState taskResultState,
            int jobTaskId)
        {
            // Only phase metrics are stored, and color channel metrics are not written here.
            var            ts   = (SubPopTaskResultState)taskResultState;
            var            cttr = ts.ChannelTaskResults.Phase;

            {
                  SubPopMetrics jdb  = JDbTypeConverter.Convert(cttr.Metrics, jobTaskId);
                  // InsertOnSubmit only queues the row in the data context, and it is written when
                  // that context submits its changes.
                  JobEntityDB.SubPopMetrics.InsertOnSubmit(jdb);
            }
         }

        protected override void SaveTaskResultObjects(
            SqlCeCommand cmd,
            int jobID,
            JobTaskResultState taskResultState,
            ScanDateTime sdt,
            Swell sw,
            SwellSite sws)
        {
            var            ts   = (SubPopTaskResultState)taskResultState;
            var            cttr = ts.ChannelTaskResults.Phase;

            {
                // Only phase objects are written, through the caller's command into the table
                // named SubPopObjects.
                InsertSubPopObjects(
                    cmd,
                    jobID,
                    sdt,
                    sw,
                    sws,
                    "SubPopObjects",
                    cttr.Objects);
            }
        }
        /// <summary>
        /// By default the parent job itself is returned, and subclasses can override this to
        /// resolve a different job.
        /// </summary>
        public virtual JobState             GetJobForGatingChildJob(int parentAlysJobID)
        {
            return GetJob(parentAlysJobID);
        }
        /// <summary>
        /// Returns null when the job has no scan patterns or none at dt. Otherwise it returns one
        /// entry per matching swell per site, ordered by swell and then by site index. For example,
        /// 2 matching swells with ImagesPerSwell 4 give 8 entries, and no matching swells give an
        /// empty list.
        /// </summary>
        public List<ImageSiteSubPopObjects> GetSubPopObjectsComplete(
            int                             jobID,
            ScanDateTime                    dt,
            List<Swell>                     swells,
            bool                            includeBackground=false)
        {
            List<ImageSiteSubPopObjects>    ret  = new List<ImageSiteSubPopObjects>();

            var                             tpl  = GetJobScanDateTimeScanPatterns(jobID);

            if (tpl == null)
            {
                return null;
            }

            // The scan time must equal dt.ToDateTime() exactly, and the first matching pattern is
            // used.
            var                             _ssTPL =
                tpl.Where(s => s.Time.Equals(dt.ToDateTime())).Select(s => s.State).FirstOrDefault();

            if (_ssTPL == null)
            {
                return null;
            }

            // Each pattern swell is wrapped in a new Swell before the Contains check, so matching
            // depends on Swell equality rather than on reference identity.
            var            swl  = _ssTPL.Swells.Where(s => swells.Contains(new Swell(s)));

            foreach (var sw in swl)
            {
                for (int           siti = 0; siti < _ssTPL.ImagesPerSwell; siti++)
                {
                    // Row and column are already zero-based, so the site index siti pairs directly
                    // with them.
                    ImageSite     site = new ImageSite((int)sw.RowZeroBased, (int)sw.ColumnZeroBased, siti);
                    var           sws  = new SwellSiteState(siti);

                    // The result is used without a null check, so this lookup must return a
                    // sequence for every site.
                    var           syOS = GetSubPopObjects(jobID, dt.ToDateTime(), sw, sws, includeBackground);

                    {
                        var        sy   = syOS.Cast<SubPopObject>().ToList();
                        var        sites = new ImageSiteSubPopObjects(site, sy);
                        ret.Add(sites);
                    }
                }
            }
            return ret;
        }

        public override ObjectTransport GetObjects(
            ImageStackIdentifierState   id,
            bool                        includeBackground,
            AlysChannelType             act)
        {
            // The channel type receives this repository and decides which object read to perform.
            return act.GetObjects(this, id, includeBackground);
        }

        public ObjectTransport<ISubPopObject> GetSubPopObjects(
            ImageStackIdentifierState   id,
            bool                        includeBackground)
        {
            int                         jobID = id.JobID;

            var                         vsiti = id.ScanVesselIdentifier;

            // Objects are loaded for the one site named by the identifier's scan vessel part and
            // are then wrapped with the job and site by the generic helper.
            var                         OX    = GetSubPopObjects(
                    id.JobID,
                    vsiti.ScanDateTime,
                    vsiti.Swell,
                    vsiti.SwellSite,
                    includeBackground);

            return GetObjects<ISubPopObject>(jobID, vsiti, OX);
        }

        public override List<MetricSetState> GetMetrics(
            int                         jobID,
            DateTime                    scanDateTime,
            AlysChannelType             act)
        {
            // ToList materializes the lazy metric sequence before it is returned.
            return act.GetMetrics(this, jobID, scanDateTime).ToList();
        }

        public IEnumerable<MetricSetState> GetSubPopMetrics(int jobID, DateTime scanDateTime)
        {
            return GetMetrics<ISubPopMetrics, SubPopMetrics>(
                jobID,
                scanDateTime,
                (t) => { var l = t.SubPopMetrics; if (l == null) { return null; } return l.SingleOrDefault(); },
                JDbTypeConverter.Convert);
        }

        
        public override AlysChannelTaskResultState GetPhaseTaskResult(
                    JobTaskIdentifierState         id,
            JobImageInfoState            info, 
            JobImageTypeCode            jitc)
        {
            var             site = id.ImageStackIdentifier;

            // The object loader always includes background objects, whereas the public reads leave
            // that choice to the caller.
            var             ctr  = GetTaskResult<ISubPopObject, ISubPopMetrics>(
                    id, 
                    info, 
                    AlysChannelTypeCode.Phase, 
                    () => { return GetSubPopObjects(id.JobID, site.ScanDateTime, site.Swell, site.SwellSite, true); });
            return ctr;
        }
    }
}
