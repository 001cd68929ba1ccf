/*
 * Represents a loaded spheroid analysis job and answers per-image queries for its results, each
 * keyed by a scan time plus a well and site. Metric lookups go through three per-job caches built
 * in the constructor from the job ID and a JobServices loader. Pass-filter object lookups call
 * JobServices directly with an image stack identifier. Metric lookups return null when the
 * procedure definition switches that channel off, and every lookup returns null when the well/site
 * pair is missing from the returned dictionary. SphJobState converts to and from this class, and
 * CreateMetricProvider hands the job to SphJobMetricProvider.
 */
using System;
using System.Collections.Generic;


using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;


namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs
{
    /// <summary>
    /// Information-containing  extension of Job for spheroid analysis jobs
    /// </summary>
    public class SphJob : JobSinglePlaneAnalysis
    {
        /// <summary>
        /// Bright-field metric cache; GetMetrics takes a scan time and yields a dictionary from
        /// well/site pair to metrics, or null.
        /// </summary>
        private JobMetricCache<ISphBfMetrics> _bfMetrics;
        /// <summary>
        /// Colour-1 metric cache, read only by GetColor1Metrics.
        /// </summary>
        private JobMetricCache<ISphColorMetrics> _color1ImageMetrics;
        /// <summary>
        /// Colour-2 metric cache, read only by GetColor2Metrics.
        /// </summary>
        private JobMetricCache<ISphColorMetrics> _color2ImageMetrics;

        /// <summary>
        /// The base constructor runs first, so ID and JobServices are already set when the three
        /// caches are built below.
        /// </summary>
        public SphJob(ILoadedJobServices aServices,
            IBackgroundImageServices aBackgroundImageServices,
            SphJobState aState,
            ScanVessel aScanVessel)
            : base(aServices, aBackgroundImageServices, aState, aScanVessel, null)
        {

            _bfMetrics = new JobMetricCache<ISphBfMetrics>(
                        ID,
                        JobServices.GetSphBrightFieldMetrics);
            _color1ImageMetrics = new JobMetricCache<ISphColorMetrics>(
                ID,
                JobServices.GetSphColor1Metrics);
            _color2ImageMetrics = new JobMetricCache<ISphColorMetrics>(
                ID,
                JobServices.GetSphColor2Metrics);
        }

        /// <summary>
        /// True only for job versions 2 and above, taken from this job's Version.ID.
        /// </summary>
        public bool BrightFieldColorMetricsAble
        {
            get { return GetBrightFieldColorMetricsAble(Version.ID); }
        }

        /// <summary>
        /// Being static, this can be called with a bare version ID and no job; for example 1 gives
        /// false and 2 gives true.
        /// </summary>
        public static bool GetBrightFieldColorMetricsAble(int jobVersionID)
        {
            return jobVersionID >= 2;
        }



        /// <summary>
        /// Hides the base ProcDef with a cast, so a non-spheroid procedure definition throws
        /// InvalidCastException here.
        /// </summary>
        public new SphProcDef ProcDef
        {
            get { return (SphProcDef)base.ProcDef; }
        }






        /// <summary>
        /// Null when the procedure definition does not analyze colour 1; CubeColorB below follows
        /// the same rule for colour 2.
        /// </summary>
        public override CubeColor CubeColorA
        {
            get { return (ProcDef.AnalyzesColor1) ? ProcDef.Color1CubeColor : null; }
        }

        public override CubeColor CubeColorB
        {
            get { return (ProcDef.AnalyzesColor2) ? ProcDef.Color2CubeColor : null; }
        }

        #region Spheroid metrics providers



        /// <summary>
        /// Returns null at three points in order: phase not analyzed, no cached metrics for this
        /// scan time, or no entry for this well and site.
        /// </summary>
        public ISphBfMetrics GetBrightFieldMetrics(ScanDateTime sdt, Swell swell,
                 SwellSite site)
        {
            if (!ProcDef.AnalyzesPhase)
                return null;

            Dictionary<SwellSitePair, ISphBfMetrics> phaseMet = _bfMetrics.GetMetrics(sdt);

            if (phaseMet == null)
                return null;
            SwellSitePair swellSitePair = new SwellSitePair(swell, site);
            if (!phaseMet.ContainsKey(swellSitePair))
                return null;

            return phaseMet[swellSitePair];

        }

        /// <summary>
        /// Builds an image stack identifier from vessel, time, well and site plus this job's ID;
        /// unlike the metric getters it does not consult ProcDef and returns null only when the
        /// pair is missing.
        /// </summary>
        public IEnumerable<ISphBfObject> GetPassFilterBrightFieldObjects(int vesselID,
            ScanDateTime sdt,
            Swell swell,
            SwellSite site)
        {
            ImageStackIdentifier isi = new ImageStackIdentifier(
                new ScanVesselImageStackIdentifier(vesselID, sdt, swell, site), ID);

            Dictionary<SwellSitePair, IEnumerable<Domain.Analysis.Spheroid.SegmentBrightField.ISphBfObject>>
                objdic = JobServices.GetSphPassFilterBrightFieldObjects(isi);

            SwellSitePair swellSitePair = new SwellSitePair(swell, site);
            if (!objdic.ContainsKey(swellSitePair))
                return null;

            return objdic[swellSitePair];
        }

        /// <summary>
        /// Same lookup as the bright-field version, but against the colour-1 pass-filter objects.
        /// </summary>
        public IEnumerable<IBasicColorObject> GetPassFilterColor1Objects(int vesselID, 
            ScanDateTime sdt, Swell swell, SwellSite site)
        {
            ImageStackIdentifier isi = new ImageStackIdentifier(
                new ScanVesselImageStackIdentifier(vesselID, sdt, swell, site), ID);
            Dictionary<SwellSitePair, IEnumerable<IBasicColorObject>> objdic =
                JobServices.GetSphPassFilterColor1Objects(isi);

            SwellSitePair swellSitePair = new SwellSitePair(swell, site);
            if (!objdic.ContainsKey(swellSitePair))
                return null;

            return objdic[swellSitePair]; 
        }




        /// <summary>
        /// Gated by AnalyzesC1MakesMask, which is a different flag from the AnalyzesColor1 used by
        /// CubeColorA; then null for a scan time with no metrics or an absent well/site pair.
        /// </summary>
        public ISphColorMetrics GetColor1Metrics(ScanDateTime sdt, Swell swell,
            SwellSite site)
        {
            if (!ProcDef.AnalyzesC1MakesMask)
                return null;

            Dictionary<SwellSitePair, ISphColorMetrics> red1Disk = _color1ImageMetrics.GetMetrics(sdt);

            if (red1Disk == null)
                return null;
            SwellSitePair swellSitePair = new SwellSitePair(swell, site);
            if (!red1Disk.ContainsKey(swellSitePair))
                return null;


            return red1Disk[swellSitePair];

        }







        /// <summary>
        /// Same lookup pattern as GetPassFilterColor1Objects, using the colour-2 pass-filter
        /// objects.
        /// </summary>
        public IEnumerable<IBasicColorObject> GetPassFilterColor2Objects(int vesselID, 
            ScanDateTime sdt, Swell swell, SwellSite site)
        {
            ImageStackIdentifier isi = new ImageStackIdentifier(
                new ScanVesselImageStackIdentifier(vesselID, sdt, swell, site), ID);
            Dictionary<SwellSitePair, IEnumerable<IBasicColorObject>> objdic = JobServices.GetSphPassFilterColor2Objects(isi);

            SwellSitePair swellSitePair = new SwellSitePair(swell, site);
            if (!objdic.ContainsKey(swellSitePair))
                return null;


            return objdic[swellSitePair];

        }



        /// <summary>
        /// Mirrors GetColor1Metrics for colour 2, gated by AnalyzesC2MakesMask.
        /// </summary>
        public ISphColorMetrics GetColor2Metrics(ScanDateTime sdt, Swell swell,
            SwellSite site)
        {
            if (!ProcDef.AnalyzesC2MakesMask)
                return null;

            Dictionary<SwellSitePair, ISphColorMetrics> red2Disk = _color2ImageMetrics.GetMetrics(sdt);

            if (red2Disk == null)
                return null;
            SwellSitePair swellSitePair = new SwellSitePair(swell, site);
            if (!red2Disk.ContainsKey(swellSitePair))
                return null;


            return red2Disk[swellSitePair]; 
        }

        #endregion //Spheroid metrics providers

        #region Abstract overrides

        /// <summary>
        /// Gives the metric provider this job and the user preferences; a new provider is created
        /// on each call.
        /// </summary>
        public override Solletra.IncuCyte.Models.Domain.Metrics.IMetricProvider CreateMetricProvider(
            IncuCyteUserPreferences userPrefs)
        {
            return new SphJobMetricProvider(this, userPrefs);
        }




        #endregion //Abstract overrides

        #region Save/load state.


        /// <summary>
        /// Snapshots this job into a SphJobState, whose ToJob builds a SphJob back from it.
        /// </summary>
        public override JobState ToJobState()
        {
            return (JobState)new SphJobState(this);
        }

        #endregion //Save/load state.
    }
    /// <summary>
    /// Here for parallelizing job stuff
    /// </summary>
    public class SphJobDetailsState : JobDetailsState
    {
        /// <summary>
        /// Builds spheroid job details from this state and the supplied image factory.
        /// </summary>
        public override JobDetails ToJobDetails(IScanVesselImageFactory factory)
        {
            return new SphJobDetails(this, factory);
        }
    }
}
