/*
 * Abstract base for spheroid previewers: it hands the task processor factory, the previewer
 * services and the image factory to JobPreviewer, and keeps the scan vessel image services in a
 * get-only property for subclasses.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Previews
{
    public abstract class BaseSphPreviewer : JobPreviewer
    {
        /// <summary>
        /// The base constructor receives the services and the task processor factory in the reverse
        /// order of this constructor's parameters.
        /// </summary>
        public BaseSphPreviewer(IPreviewerServices aServices, ITaskProcessorFactory aTaskProcessorFactory, IJobImageFactory aImageFactory, IScanVesselImageServices scanVesselImageServices)
            : base(aTaskProcessorFactory, aServices, aImageFactory)
        {
            ScanVesselImageServices = scanVesselImageServices;
        }

        public IScanVesselImageServices ScanVesselImageServices { get; }
    }
}
