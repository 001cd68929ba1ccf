/*
 * Holds one chemotaxis color channel's processing output: the label images, preprocessed images,
 * detected color objects, metrics, background image and background histogram. The constructor
 * stores these as given. A segmentation mask is generated lazily from the first label image and
 * the objects on first read. Dispose releases every image this object holds, including that mask.
 */
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using VelveVo.Processing;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks
{
    public class ChemoColorChannelTaskResult : ChemoImageChannelTaskResult
    {
        /// <summary>
        /// Cached mask: null until SegmentationMask is first read, and null again after dispose.
        /// </summary>
        Fi8Gray _segmentationMask = null;
        /// <summary>
        /// Stores the caller's references as they are; from then on, this object disposes the
        /// label, preprocessed and background images.
        /// </summary>
        public ChemoColorChannelTaskResult(Fi32LabeledAndSaveFormat aLabelsContext
                                         , Fi16ImageList aPreProcessedImages
                                         , List<BasicColorObject> colorObjects
                                         , BasicColorMetrics colorMetrics
                                         , Fi16GrayAndSaveFormat aBackground
                                         , List<uint> aBackgroundHistogram)
        {
            LabelsContext = aLabelsContext;
            PreProcessedImages = aPreProcessedImages;
            ColorObjects = colorObjects;
            ColorMetrics = colorMetrics;
            Background = aBackground;
            BackgroundHistogram = aBackgroundHistogram;
        }

        public Fi8Gray SegmentationMask
        {
            get
            {
                // The mask is built only once. Update does not clear this cache, so a mask read
                // before Update keeps reflecting the earlier objects.
                if (_segmentationMask == null)
                {
                    SnAssert.NotNull(LabelsContext, ColorObjects);
                    var labels = LabelsContext.Images.First();
                    SnAssert.NotNull(labels);
                    // The mask takes the first label image's size. The `as` cast relies on
                    // IEnumerable covariance and gives null if the element type is not an
                    // IFilteredObject.
                    _segmentationMask = AlysJobMask.GeneratePassMask(labels.Size, labels, ColorObjects as IEnumerable<IFilteredObject>);
                }
                return _segmentationMask;
            }
        }

        public Fi32LabeledAndSaveFormat LabelsContext { get; private set; }
        public Fi16ImageList PreProcessedImages { get; private set; }
        public List<BasicColorObject> ColorObjects { get; private set; }
        /// <summary>
        /// Replaces only the object list; the metrics and images stay as they were.
        /// </summary>
        public void Update(List<BasicColorObject> objects)
        {
            ColorObjects = objects;
        }
        public BasicColorMetrics ColorMetrics { get; private set; }
        public Fi16GrayAndSaveFormat Background { get; private set; }
        public List<uint> BackgroundHistogram { get; private set; }

        /// <summary>
        /// The releases run only once, and later calls go straight to the base. Each field is set
        /// to null after it is released, so its getter then returns null. The object list, metrics
        /// and histogram are left as they are.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (!this.IsDisposed)
            {
                if (userCalled)
                {
                    if (_segmentationMask != null)
                    {
                        _segmentationMask.Dispose();
                        _segmentationMask = null;
                    }

                    if (LabelsContext != null)
                    {
                        LabelsContext.Dispose();
                        LabelsContext = null;
                    }

                    if (PreProcessedImages != null)
                    {
                        PreProcessedImages.Dispose();
                        PreProcessedImages = null;
                    }

                    if (Background != null)
                    {
                        Background.Dispose();
                        Background = null;
                    }

                }
            }
            // Reached on every call, so the base class sees each disposal.
            base.Dispose(userCalled);
        }
    }
}
