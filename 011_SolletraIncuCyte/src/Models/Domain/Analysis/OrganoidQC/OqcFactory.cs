/*
 * Builds the organoid job's processing objects: the task processor config, the task spec and the
 * channel metric providers. Each method narrows its general proc def or job argument to the
 * organoid types before constructing. Many of the general parameters are not passed on.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC
{
    public class OqcFactory : JobTypeFactory
    {
	    /// <summary>
	    /// Objective, vessel type, acquisition type, wide mode and frame count are ignored.
	    /// </summary>
	    public override TaskProcessorConfig CreateTaskProcessorConfig(ProcDef pd, Objective o, IImageSiteVesselType vt, 
		    AcquisitionType at, IJobVersion v, ImageSize size, bool wideMode, int frameCount, bool wellMasked, JobEngineThreadCounts counts,
		    int sleepAfterLoadEx, string controllerSerialNum, string sysId, string pdExportXml)
	    {
		    // The as-cast yields null for a non-organoid proc def, and that null is passed into
		    // the config.
		    var pdc = pd  as OqcProcDef;
		    return new OqcTaskProcessorConfig(v, pdc, wellMasked, size, counts, sleepAfterLoadEx, controllerSerialNum, sysId, pdExportXml);
	    }
	    /// <summary>
	    /// The image factory for job images and the parent job ID are not used.
	    /// </summary>
	    public override JobTaskSpec CreateTaskSpec(IScanVesselImageFactory sviFactory, IJobImageFactory jiFactory, ImageAnalysisJobTaskSpecState state,
		    bool rejectInjectedImages, int parentJobId) => new OqcJobTaskSpec(sviFactory, state, rejectInjectedImages);
	    public override IEnumerable<ChannelMetricProvider> CreateChannelMetricProviders(Job job, ProcDef pd, IncuCyteUserPreferences prefs)
	    {
		    // These casts throw InvalidCastException for non-organoid inputs. Because this is an
		    // iterator, they run only when the sequence is first enumerated, not when the method
		    // is called.
		    var oqcJob = (OqcJob) job;
		    var oqcPD = (OqcProcDef)pd;
		    yield return new OqcBrightFieldMetricProvider(oqcJob, oqcPD, prefs);
	    }
    }
}
