/*
 * Builds the distinct colour image types to load for one plane, either from the colour channels a
 * proc def analyses or from the collected channels of a colour on-set, using the job type to map
 * each channel to its image types. Both overloads keep first-seen order and drop types that belong
 * to another plane.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Planes;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading
{
    /// <summary>
    /// Designed for ColorImageSetLoadingContextWorker, get both styles from one class.
    /// </summary>
    public class DesiredColorImageTypesProvider
    {
        /// <summary>
        /// for colors
        /// </summary>
        public IEnumerable<ColorImageType> From(IProcDef pd, IcPlane plane)
        {
            // Each analysed colour channel is first mapped back to its source image channel, so
            // two analysed channels sharing one source add that source's image types only once.
            List<ColorImageType> rslt = new List<ColorImageType>();
            foreach (ColorAlysChannelType colAlyChT in pd.AnalyzedChannels.OfType<ColorAlysChannelType>())
            {
                ColorChannelType sourceImageChannelType = colAlyChT.GetSourceImageChannelType(pd);

                foreach (ColorImageType imgT in pd.JobType.GetImageTypes(sourceImageChannelType))
                {
                    if (!plane.SamePlane(imgT)) { continue; }
                    // List.Contains does the de-duplication through the image type's equality and
                    // keeps insertion order.
                    if (rslt.Contains(imgT)) { continue; }
                    rslt.Add(imgT);
                }
            }
            return rslt;
        }

        /// <summary>
        /// For job background images
        /// </summary>
        public IEnumerable<ColorImageType> From(ImageChannelColorOnSet desired, JobType jt, IcPlane plane)
        {
            List<ColorImageType> rslt = new List<ColorImageType>();
            // Only entries reporting collected are considered; an on-set with none collected gives
            // an empty result.
            foreach (ImageChannelColorOn col in desired.Collected)
            {
                foreach (ColorImageType imgT in jt.GetImageTypes(col.ChannelType))
                {
                    if (!plane.SamePlane(imgT)) { continue; }
                    if (rslt.Contains(imgT)) { continue; }
                    rslt.Add(imgT);
                }
            }
            return rslt;
        }
    }
}
