/*
 * Holds the outputs of a color segmentation task: a labels context with its save format, the color
 * objects, a background image with its save format, and a background histogram. The pass mask is
 * built lazily from the first labels image and the color objects held at that moment, then cached
 * until disposal. Disposal releases the mask, the labels and the background, but not the two
 * lists.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks
{
    using VelveVo.Processing;

    using Solletra.Drawing;
    using Solletra.Drawing.DataBackedImages;
    using Solletra.Drawing.FreeImages;
    using Solletra.Drawing.Tiffs;
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
    using Solletra.IncuCyte.Models.Domain.Vessels;
    using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound;
    using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images;
    using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor;

    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class SwColorTaskResult : DisposableBase
    {
        #region CTOR

        /// <summary>
        /// Stores the given references as they are, with no null checks. Dispose later releases the
        /// labels context and the background passed in here.
        /// </summary>
        public SwColorTaskResult(Fi32LabeledAndSaveFormat aLabelsContext, List<BasicColorObject> colorObjects, Fi16GrayAndSaveFormat aBackground, List<uint> aBackgroundSubHistogram)
        {
            this.LabelsContext = aLabelsContext;
            this.ColorObjects = colorObjects;
            this.Background = aBackground;
            this.BackgroundSubHistogram = aBackgroundSubHistogram;
        }

        #endregion CTOR

        #region PROPERTIES

        /// <summary>
        /// Null until SegmentationMask is first read, and null again after disposal.
        /// </summary>
        private Fi8Gray _segmentationMask;

        /// <summary>
        /// Segmentation mask
        /// </summary>
        public Fi8Gray SegmentationMask
        {
            get
            {
                // Built once, from the objects held at the first read. A later Update replaces
                // ColorObjects, but the cached mask is not rebuilt.
                if (this._segmentationMask == null)
                {
                    // First throws if the labels context holds no images, and the assert rejects a
                    // null first image. That image's size sets the mask size.
                    var labels = this.LabelsContext.Images.First();
                    SnAssert.NotNull(labels);

                    this._segmentationMask = AlysJobMask.GeneratePassMask(labels.Size, labels, this.ColorObjects);
                }

                return this._segmentationMask;
            }
        }

        /// <summary>
        /// Labels context
        /// </summary>
        public Fi32LabeledAndSaveFormat LabelsContext { get; private set; }

        /// <summary>
        /// List of color objects
        /// </summary>
        public List<BasicColorObject> ColorObjects { get; private set; }

        /// <summary>
        /// Update color objects
        /// </summary>
        public void Update(List<BasicColorObject> objects)
        {
            this.ColorObjects = objects;
        }

        /// <summary>
        /// Background image
        /// </summary>
        public Fi16GrayAndSaveFormat Background { get; private set; }

        /// <summary>
        /// Background sub histogram
        /// </summary>
        public List<uint> BackgroundSubHistogram { get; set; }

        #endregion PROPERTIES

        #region IDisposable

        /// <summary>
        /// Explicit disposal support
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            // Each disposable member is released only on a user call and is nulled afterwards, so
            // no member is disposed twice.
            if (this.IsDisposed == false)
            {
                if (userCalled)
                {
                    // Dispose managed objects here...

                    if (this._segmentationMask != null)
                    {
                        this._segmentationMask.Dispose();
                        this._segmentationMask = null;
                    }

                    if (this.LabelsContext != null)
                    {
                        this.LabelsContext.Dispose();
                        this.LabelsContext = null;
                    }

                    if (this.Background != null)
                    {
                        this.Background.Dispose();
                        this.Background = null;
                    }
                }
            }

            // The base disposal runs in every case, whether or not this block released anything.
            base.Dispose(userCalled);
        }

        #endregion IDisposable
    }
}
