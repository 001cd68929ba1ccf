/*
 * Holds the output of a standard colour-channel task: the labelled image context, the colour
 * objects, their metrics, and a background image with its histogram. SegmentationMask is built
 * once from the first label image and the objects. The result owns the mask, the label context and
 * the background, and releases them on an explicit Dispose.
 */
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Analysis.TaskResults
{
    public class StandardColorTaskResult : StandardImageChannelTaskResult
    {
        /// <summary>
        /// Cache behind SegmentationMask; it is null until the first read and again after Dispose.
        /// </summary>
        private Fi8Gray _segmentationMask;

        /// <summary>
        /// The arguments are stored without checks. Ownership of the label context and the
        /// background passes to this result.
        /// </summary>
        public StandardColorTaskResult( Fi32LabeledAndSaveFormat aLabelsContext, List<BasicColorObject> colorObjects, BasicColorMetrics colorMetrics, Fi16GrayAndSaveFormat aBackground,
                                        List<uint> aBackgroundSubHistogram )
        {
            LabelsContext         = aLabelsContext;
            ColorObjects          = colorObjects;
            ColorMetrics          = colorMetrics;
            Background            = aBackground;
            BackgroundSubHistogram = aBackgroundSubHistogram;
        }

        public Fi8Gray SegmentationMask
        {
            get
            {
                if ( _segmentationMask == null )
                {
                    // First throws if the label context holds no images. Reading the mask after
                    // Dispose fails because LabelsContext is then null.
                    Fi32Labeled img = LabelsContext.Images.First();
                    SnAssert.NotNull( img );
                    _segmentationMask = AlysJobMask.GeneratePassMask( img.Size, img, ColorObjects );
                }
                return _segmentationMask;
            }
        }

        public Fi32LabeledAndSaveFormat LabelsContext { get; private set; }
        public List<BasicColorObject> ColorObjects { get; private set; }

        public void Update( List<BasicColorObject> objects )
        {
            ColorObjects = objects;
        }

        public BasicColorMetrics ColorMetrics { get; private set; }
        public Fi16GrayAndSaveFormat Background { get; private set; }
        public List<uint> BackgroundSubHistogram { get; private set; }

        /// <summary>
        /// Runs only on the first explicit dispose. The mask, the label context and the background
        /// are each released and nulled. The histogram list needs no release, and the base Dispose
        /// runs in every case.
        /// </summary>
        protected override void Dispose( bool userCalled )
        {
            if ( !IsDisposed )
            {
                if ( userCalled )
                {
                    if ( _segmentationMask != null )
                    {
                        _segmentationMask.Dispose();
                        _segmentationMask = null;
                    }
                    if ( LabelsContext != null )
                    {
                        LabelsContext.Dispose();
                        LabelsContext = null;
                    }
                    if ( Background != null )
                    {
                        Background.Dispose();
                        Background = null;
                    }
                }
            }
            base.Dispose( userCalled );
        }
    }
}
