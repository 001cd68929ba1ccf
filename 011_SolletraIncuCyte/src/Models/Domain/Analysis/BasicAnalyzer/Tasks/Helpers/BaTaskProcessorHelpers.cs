/*
 * Maps each basic-analyzer channel to the matching IBaEngine getters, so callers can fetch labels,
 * objects, metrics and images through one abstract type. The channels are phase, color channels 1
 * to 3, and the overlaps 12, 13, 23 and 123. GetResultLabels allocates a fresh Fi32ImageList and
 * relies on the subclass's GetPyramidsInto to fill it. Phase labels come from
 * getPhaseLabelsPyramid, while color and overlap helpers send that call to their public
 * GetLabelsPyramid. Core color helpers add background, object, metric, histogram and channel-type
 * access. Overlap helpers add a mask job image type and the task color image they use.
 */
using Solletra.Diagnostics;
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks.Helpers
{
    public abstract class BaTaskProcessorHelper
    {
        public Fi32ImageList GetResultLabels(IBaEngine engine)
        {
            // A new list is built on each call, so callers never share a pyramid. Fi32ImageList is
            // passed where ILockingImage32uC1List is expected, so it must implement that
            // interface.
            var imgPyr = new Fi32ImageList();
            GetPyramidsInto(engine, imgPyr);
            return imgPyr;
        }
        /// <summary>
        /// Implementations fill the caller's list in place through the engine and return nothing.
        /// </summary>
        protected abstract void GetPyramidsInto(IBaEngine e, ILockingImage32uC1List i);
    }

    public class BaPhTaskProcessorHelper : BaTaskProcessorHelper
    {
        protected override void GetPyramidsInto(IBaEngine e, ILockingImage32uC1List i)
        {
            e.getPhaseLabelsPyramid(i);
        }
    }

    public abstract class BaColorTaskProcessorHelper : BaTaskProcessorHelper
    {
        /// <summary>
        /// Public, unlike GetPyramidsInto, so callers can also fill a list they own rather than the
        /// one GetResultLabels creates.
        /// </summary>
        public abstract void GetLabelsPyramid(IBaEngine e, ILockingImage32uC1List imgPyramid);
        protected override void GetPyramidsInto(IBaEngine e, ILockingImage32uC1List i)
        {
            GetLabelsPyramid(e, i);
        }
    }

    public abstract class BaCoreColorTaskProcessorHelper : BaColorTaskProcessorHelper
    {
        public abstract void GetBackgroundImagePyramid(IBaEngine e, ILockingImage16uC1List imgPyramid);
        /// <summary>
        /// includeFailedObjects is passed unchanged to the engine, and the returned list comes
        /// straight from the engine call.
        /// </summary>
        public abstract List<BasicColorObject> GetObjects(IBaEngine e, bool includeFailedObjects);
        public abstract BasicColorMetrics GetImageMetrics(IBaEngine e);
        public abstract List<uint> GetBackgroundSubHistogram(IBaEngine e);
        /// <summary>
        /// Each subclass returns a fixed color channel type, rebuilt from its code on every access.
        /// </summary>
        public abstract ColorAlysChannelType ChannelType { get; }
    }

    /// <summary>
    /// Routes every call to the engine's channel 1 getters (Flr1/FLR1).
    /// </summary>
    public class BaC1TaskProcessorHelper : BaCoreColorTaskProcessorHelper
    {
        public override void GetBackgroundImagePyramid(IBaEngine e, ILockingImage16uC1List imgPyramid)
        {
            e.getFlr1BackgroundImagePyramid(imgPyramid);
        }
        public override List<uint> GetBackgroundSubHistogram(IBaEngine e)
        {
            return e.getFLR1BackgroundSubHistogram();
        }

        public override BasicColorMetrics GetImageMetrics(IBaEngine e)
        {
            return e.getFlr1ImageMetrics();
        }
        public override void GetLabelsPyramid(IBaEngine e, ILockingImage32uC1List imgPyramid)
        {
            e.getFlr1LabelsPyramid(imgPyramid);
        }
        public override List<BasicColorObject> GetObjects(IBaEngine e, bool includeFailedObjects)
        {
            return e.getFlr1Objects(includeFailedObjects);
        }

        /// <summary>
        /// Each read converts the C1 code to its ColorAlysChannelType again.
        /// </summary>
        public override ColorAlysChannelType ChannelType => ColorAlysChannelTypeCode.C1.ToColorAlysChannelType();
    }

    /// <summary>
    /// Same shape as the channel 1 helper, routed to the Flr2/FLR2 getters with channel type C2.
    /// </summary>
    public class BaC2TaskProcessorHelper : BaCoreColorTaskProcessorHelper
    {
        public override void GetBackgroundImagePyramid(IBaEngine e, ILockingImage16uC1List imgPyramid)
        {
            e.getFlr2BackgroundImagePyramid(imgPyramid);
        }
        public override List<uint> GetBackgroundSubHistogram(IBaEngine e)
        {
            return e.getFLR2BackgroundSubHistogram();
        }

        public override BasicColorMetrics GetImageMetrics(IBaEngine e)
        {
            return e.getFlr2ImageMetrics();
        }
        public override void GetLabelsPyramid(IBaEngine e, ILockingImage32uC1List imgPyramid)
        {
            e.getFlr2LabelsPyramid(imgPyramid);
        }
        public override List<BasicColorObject> GetObjects(IBaEngine e, bool includeFailedObjects)
        {
            return e.getFlr2Objects(includeFailedObjects);
        }

        public override ColorAlysChannelType ChannelType => ColorAlysChannelTypeCode.C2.ToColorAlysChannelType();
    }

    /// <summary>
    /// Same shape again, routed to the Flr3 getters with channel type C3.
    /// </summary>
    public class BaC3TaskProcessorHelper : BaCoreColorTaskProcessorHelper
    {
        public override void GetBackgroundImagePyramid(IBaEngine e, ILockingImage16uC1List imgPyramid)
        {
            e.getFlr3BackgroundImagePyramid(imgPyramid);
        }
        public override List<uint> GetBackgroundSubHistogram(IBaEngine e)
        {
            return e.getFlr3BackgroundSubHistogram();
        }
        public override BasicColorMetrics GetImageMetrics(IBaEngine e)
        {
            return e.getFlr3ImageMetrics();
        }
        public override void GetLabelsPyramid(IBaEngine e, ILockingImage32uC1List imgPyramid)
        {
            e.getFlr3LabelsPyramid(imgPyramid);
        }
        public override List<BasicColorObject> GetObjects(IBaEngine e, bool includeFailedObjects)
        {
            return e.getFlr3Objects(includeFailedObjects);
        }

        public override ColorAlysChannelType ChannelType => ColorAlysChannelTypeCode.C3.ToColorAlysChannelType();
    }

    public abstract class BaOverlapTaskProcessorHelper : BaColorTaskProcessorHelper
    {
        /// <summary>
        /// Each overlap subclass returns the JobImageType built from its own mask code.
        /// </summary>
        public abstract JobImageType GetJobImageType();
        public abstract List<OverlapObject> GetObjects(IBaEngine e, bool includeFailedObjects);
        public abstract OverlapMetrics GetImageMetrics(IBaEngine e);
        /// <summary>
        /// Selects one of the task's color images: Color1 for the 12, 13 and 123 helpers, and
        /// Color2 for the 23 helper.
        /// </summary>
        public abstract IColorImage GetSourceImage(BaTask task);
    }

    /// <summary>
    /// Routes metrics, labels and objects to the engine's getCrossChannel12 getters.
    /// </summary>
    public class BaOverlap12TaskProcessorHelper : BaOverlapTaskProcessorHelper
    {
        public override JobImageType GetJobImageType()
        {
            return JobImageTypeCode.BaOverlap12Mask.ToJobImageType();
        }

        public override IColorImage GetSourceImage(BaTask task)
        {
            // Returns the task's Color1 image.
            return task.Color1;
        }
        public override OverlapMetrics GetImageMetrics(IBaEngine e)
        {
            return e.getCrossChannel12ImageMetrics();
        }
        public override void GetLabelsPyramid(IBaEngine e, ILockingImage32uC1List imgPyramid)
        {
            e.getCrossChannel12LabelsPyramid(imgPyramid);
        }
        public override List<OverlapObject> GetObjects(IBaEngine e, bool includeFailedObjects)
        {
            return e.getCrossChannel12Objects(includeFailedObjects);
        }
    }

    /// <summary>
    /// Routes to the getCrossChannel13 getters and reports the BaOverlap13Mask image type.
    /// </summary>
    public class BaOverlap13TaskProcessorHelper : BaOverlapTaskProcessorHelper
    {
        public override JobImageType GetJobImageType()
        {
            return JobImageTypeCode.BaOverlap13Mask.ToJobImageType();
        }
        public override IColorImage GetSourceImage(BaTask task)
        {
            // Color1 is returned here as well, not Color3.
            return task.Color1;
        }
        public override OverlapMetrics GetImageMetrics(IBaEngine e)
        {
            return e.getCrossChannel13ImageMetrics();
        }
        public override void GetLabelsPyramid(IBaEngine e, ILockingImage32uC1List imgPyramid)
        {
            e.getCrossChannel13LabelsPyramid(imgPyramid);
        }
        public override List<OverlapObject> GetObjects(IBaEngine e, bool includeFailedObjects)
        {
            return e.getCrossChannel13Objects(includeFailedObjects);
        }
    }

    /// <summary>
    /// Routes to the getCrossChannel23 getters and reports the BaOverlap23Mask image type.
    /// </summary>
    public class BaOverlap23TaskProcessorHelper : BaOverlapTaskProcessorHelper
    {
        public override JobImageType GetJobImageType()
        {
            return JobImageTypeCode.BaOverlap23Mask.ToJobImageType();
        }

        public override IColorImage GetSourceImage(BaTask task)
        {
            // This is the only overlap helper whose source image is Color2.
            return task.Color2;
        }
        public override OverlapMetrics GetImageMetrics(IBaEngine e)
        {
            return e.getCrossChannel23ImageMetrics();
        }
        public override void GetLabelsPyramid(IBaEngine e, ILockingImage32uC1List imgPyramid)
        {
            e.getCrossChannel23LabelsPyramid(imgPyramid);
        }
        public override List<OverlapObject> GetObjects(IBaEngine e, bool includeFailedObjects)
        {
            return e.getCrossChannel23Objects(includeFailedObjects);
        }
    }

    /// <summary>
    /// Routes to the getCrossChannel123 getters and reports the BaOverlap123Mask image type.
    /// </summary>
    public class BaOverlap123TaskProcessorHelper : BaOverlapTaskProcessorHelper
    {
        public override JobImageType GetJobImageType()
        {
            return JobImageTypeCode.BaOverlap123Mask.ToJobImageType();
        }
        public override IColorImage GetSourceImage(BaTask task)
        {
            // Uses Color1, as the 12 and 13 helpers do.
            return task.Color1;
        }
        public override OverlapMetrics GetImageMetrics(IBaEngine e)
        {
            return e.getCrossChannel123ImageMetrics();
        }
        public override void GetLabelsPyramid(IBaEngine e, ILockingImage32uC1List imgPyramid)
        {
            e.getCrossChannel123LabelsPyramid(imgPyramid);
        }
        public override List<OverlapObject> GetObjects(IBaEngine e, bool includeFailedObjects)
        {
            // The engine decides whether failed objects appear in the list, based on the flag
            // passed through.
            return e.getCrossChannel123Objects(includeFailedObjects);
        }
    }
}
