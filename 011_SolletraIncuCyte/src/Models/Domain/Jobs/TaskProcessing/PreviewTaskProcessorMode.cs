/*
 * Sets the processing mode used for previews: acquired images stay loaded after processing, image
 * histograms are used, and failed objects are included.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing
{
    public class PreviewTaskProcessorMode : TaskProcessorMode
    {
        public override bool UnloadAcquiredImagesAfterProcess
        {
            get { return false; }
        }

        public override bool UsesImageHistograms
        {
            get { return true; }
        }

        public override bool IncludeFailedObjects
        {
            get { return true; }
        }
    }
}
