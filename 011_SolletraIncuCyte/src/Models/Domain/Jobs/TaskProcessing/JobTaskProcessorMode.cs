/*
 * Sets the processing mode used for jobs: acquired images are unloaded after processing, image
 * histograms are used, and failed objects are left out.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing
{
    public class JobTaskProcessorMode : TaskProcessorMode
    {
        public override bool UnloadAcquiredImagesAfterProcess
        {
            get { return true; }
        }

        public override bool UsesImageHistograms
        {
            get
            {
                // Actually, it does create a histogram, but it is insignificant.
                return true;
            }
        }

        public override bool IncludeFailedObjects
        {
            get { return false; }
        }
    }
}
