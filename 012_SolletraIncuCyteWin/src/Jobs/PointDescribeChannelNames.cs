using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Win.Jobs
{
    /// <summary>
    /// Labels of the channel blocks in the blended view's point description.
    /// </summary>
    public static class PointDescribeChannelNames
    {
        /// <summary>
        /// An analysis image is named by its object name from the definition; an acquired image by
        /// its channel, with " Original" appended when the stack also holds analysis images, so
        /// "Phase" and the phase mask stay apart.
        /// </summary>
        public static string GetDescribePointChannelName(this IIncuCyteImage image, bool inStackWithAnyAlysImages,
            IProcDefObjectNameContext nameContext)
        {
            var jobImageType = image.ImageType as JobImageType;
            if (jobImageType != null && nameContext != null)
                return jobImageType.ResolveObjectNameWithProcDef(nameContext);
            string name = (image as IncuCyteImage)?.ChannelName ?? image.ImageType.FriendlyName;
            return inStackWithAnyAlysImages && jobImageType == null ? name + " Original" : name;
        }
    }
}
