using System.Linq;
using System.Collections.Generic;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Jobs.Previewing
{
    // IMPLEMENTATION NOTE: For the moment, at least, since we are taking control of the
    // behavior of these explicit interface users, which depend on the job
    // mechanism to get their core data, and since we aren't happy to lug around
    // Job objects that don't have underlying IJobNodes behind them, what we will do
    // is generally not the let the construction paths the inflate arbitrary Job objects
    // from Id's and take the agrument tack, which is pretty pedestrian, and simply
    // implement the behaviors we need on the object.

    /// <remarks>
    /// owned by the user interface
    /// </remarks>
    public class PreviewJob : IDvJob
    {
        #region Construction

        /// <summary>
        /// Wraps one vessel and its preview result; the scan time list always holds exactly the
        /// vessel's own scan time, so anything iterating scan times sees one entry.
        /// </summary>
        public PreviewJob(ProcDef pdef, ScanVessel vessel, PreviewResult result)
        {
            ProcDef = pdef;
            ScanDateTimes = new List<ScanDateTime>{vessel.ScanTime()};
            _scanVessel = vessel;
            _previewResult = result;
        }

        #endregion

        #region Fields

        private PreviewResult _previewResult;
        private ScanVessel _scanVessel;

        #endregion

        #region Properties

        public ScanVessel Vessel
        {
            get { return _scanVessel; }
        }

        #endregion

        #region IDvJob Members

        /// <summary>
        /// A preview has no stored job node behind it, so both ids are always zero.
        /// </summary>
        public int ID { get { return 0; } }
        public int ParentID { get { return 0; } }
        public JobType JobType
        {
            get { return ProcDef.JobType; }
        }
        public ProcDef ProcDef { get; private set; }
        public IEnumerable<ScanDateTime> ScanDateTimes { get; private set; }

        /// <summary>
        /// not used in dv, can throw
        /// </summary>
        public void AddScanTimeAndPattern(ScanDateTime scanDateTime, UserScanPattern scanPattern)
        {
            // A preview covers one fixed scan, so growing its scan list is refused outright.
            throw new UnexpectedCaseException("Scan times can't be added to preview jobs");
        }

        /// <summary>
        /// Creates the JobImageTypes. Note that you should ensure that you are only called once, since you transfer ownership.
        /// </summary>
        public IEnumerable<ColorBackgroundImageType> CreateBsImageTypes()
        {
            // Yields only the channels whose preview background exists, in C1, C2, C3 order; an
            // empty sequence means no background subtraction ran.
            if (_previewResult.TaskResult.PreviewC1Background != null)
                yield return _previewResult.TaskResult.PreviewC1Background.ImageType;
            if (_previewResult.TaskResult.PreviewC2Background != null)
                yield return _previewResult.TaskResult.PreviewC2Background.ImageType;
            if (_previewResult.TaskResult.PreviewC3Background != null)
                yield return _previewResult.TaskResult.PreviewC3Background.ImageType;
        }
        
        public IEnumerable<JobImageType> CreateJobImageTypes()
        {
            // Collects masks and chemotaxis colour pre-processed images first, then ATP ratio and
            // corrected bright-field images; only image types that are JobImageType are kept.
            List<JobImageType> ret = _previewResult.Stack.Images.AllMasks().Where((IIncuCyteImage n) => n.ImageType is JobImageType).Select((IIncuCyteImage n) => n.ImageType as JobImageType).ToList();
            ret.AddRange(_previewResult.Stack.Images.AllChemoColorPreProcs().Where((IIncuCyteImage n) => n.ImageType is JobImageType).Select((IIncuCyteImage n) => n.ImageType as JobImageType).ToList());
            
            ret.AddRange(_previewResult.Stack.Images.Where(n => n.ImageType is AtpRatioImageType).Select(n => n.ImageType as JobImageType));
            ret.AddRange(_previewResult.Stack.Images.Where(n => n.ImageType is CorrectedBrightFieldImageType).Select(n => n.ImageType as JobImageType));
            return ret;
        }
        
        public IEnumerable<IDvKeyValueMaskImageType> CreateKeyValMaskTypes()
        {
            return JobType.CreateKeyValMaskTypes(ProcDef, _scanVessel);
        }
        
        /// <summary>
        /// Callers must accept a null provider here, because a preview carries no job metrics.
        /// </summary>
        public IMetricProvider CreateMetricProvider(IncuCyteUserPreferences userPrefs)
        {
            // we don't have Jobs, so no metrics
            return null;
        }
        
        #endregion

        #region IJob Members

        /// <summary>
        /// the kicker for this approach, since we need to poke beneath the IJob hiding
        /// but even if we didn't, it's not undesirable.
        /// </summary>
        public ScanPattern ScanPattern(ScanDateTime scanDateTime)
        {
            // The scan time is ignored; a preview vessel has a single scan pattern, so every time
            // maps to it.
            return _scanVessel.ScanPattern();
        }

        #endregion

        #region Display-specific filtering Members

        /// <summary>
        /// true if background subtraction was done on the C1 color
        /// </summary>
        public bool AnalyzesC1WithBackSub
        {
            get{ return _previewResult.TaskResult.PreviewC1Background != null; }
        }

        /// <summary>
        /// true if background subtraction was done on the C2 color
        /// </summary>
        public bool AnalyzesC2WithBackSub
        {
            get{ return _previewResult.TaskResult.PreviewC2Background != null; }
        }

        /// <summary>
        /// true if background subtraction was done on the C3 color
        /// </summary>
        public bool AnalyzesC3WithBackSub
        {
            get{ return _previewResult.TaskResult.PreviewC3Background != null; }
        }

        /// <summary>
        /// If any Jobs are created, offer an view, because this essentially indicates
        /// that background subtraction has occurred in some way.
        /// </summary>
        public bool OffersImprovedImages
        {
            // Any background subtraction is enough; otherwise a chemotaxis colour pre-processed
            // image type also counts as an improved view.
            get { 
                if (AnalyzesC1WithBackSub || AnalyzesC2WithBackSub || AnalyzesC3WithBackSub)
                    return true;
                return CreateJobImageTypes().ToList().Where(jt => jt is ChemoColorPreProcImageType).Any();
            }
        }

        #endregion

        #region IUnmixSource Members

        public IEnumerable<VesselUnmixPair> ColorUnmixes
        {
            get { return _scanVessel.ColorUnmixes; }
        }

        #endregion

        #region IDvJob Members


        public int GetPassingObjectCount(JobImageType type, ScanVesselImageStackIdentifier ident)
        {
            // The stack identifier is ignored, since the counts come from the single preview task
            // result.
            return type.GetPassingObjectCount(this._previewResult.TaskResult);
        }

        #endregion

        #region IDvJob Members


        public CustomMetricProvider CreateCustomMetricProvider(IncuCyteUserPreferences userPrefs)
        {
            // Custom metrics need a real job, so this always throws for a preview.
            throw new IcNotExpectedFunctionalityException("Can't view/edit custom metrics from Preview");
        }

        #endregion
    }
}
