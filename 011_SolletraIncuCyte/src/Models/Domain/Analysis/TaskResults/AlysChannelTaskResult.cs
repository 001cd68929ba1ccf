/*
 * Holds the per-channel output of an analysis task. The non-generic base holds the label,
 * background, mask and preprocessed image lists, and the generic subclass adds the detected
 * objects and channel metrics. The generic class also builds a pass mask the first time it is
 * read, from the first label image and the objects, and keeps it until disposal. Dispose releases
 * that cached mask first and then lets the base release its image lists.
 * ToAlysChannelTaskResultState turns a result into a state object, and for the generic class that
 * state carries the images as byte arrays.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using VelveVo.Processing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.TaskResults
{
    /// <summary>
    /// Summary description for AlysChannelTaskResult.
    /// </summary>
    public class AlysChannelTaskResult<TObject, TMetrics> : AlysChannelTaskResult
        where TObject : IAlysObject
        where TMetrics : IChannelMetrics
    {
        /// <summary>
        /// Cache for the Mask property. It stays null until the first read and is set back to null
        /// by an explicit Dispose.
        /// </summary>
        private Fi8Gray _mask;

        public AlysChannelTaskResult(
                AlysChannelType channelType,
                IEnumerable<TObject> objects,
                TMetrics metrics,
                Fi32ImageList labels,
                Fi16ImageList background = null,
                List<uint> backgroundSubHistogram = null,
                Fi8ImageList maskImages = null,
                Fi16ImageList preProcImages = null
                )
            : base(channelType, background, backgroundSubHistogram, labels, maskImages, preProcImages)
        {
            Objects = objects;
            Metrics = metrics;
        }

        public IEnumerable<TObject> Objects { get; }

        public TMetrics Metrics { get; }

        public Fi8Gray Mask
        {
            get
            {
                // The mask is built once and later reads return the same instance, so it reflects
                // Objects as they were enumerated at the first read.
                if (_mask == null)
                {
                    // First throws if Labels is empty, and Labels is null after Dispose, so Mask
                    // can only be built on a live result with at least one label image. Every
                    // object must also implement IFilteredObject, or Cast throws when the sequence
                    // is enumerated.
                    Fi32Labeled labels = Labels.First();
                    SnAssert.NotNull(labels);
                    _mask = AlysJobMask.GeneratePassMask(labels.Size, labels, Objects.Cast<IFilteredObject>());
                }
                return _mask;
            }
        }

        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                // Only an explicit dispose releases the mask. base.Dispose runs afterwards in
                // every case and releases Labels, the list the mask was built from.
                if (userCalled && _mask != null)
                {
                    _mask.Dispose();
                    _mask = null;
                }
            }
            base.Dispose(userCalled);
        }

        public override AlysChannelTaskResultState ToAlysChannelTaskResultState()
        {
            // The state copies Labels, MaskImages, PreProcessedImages, Objects and Metrics.
            // Background, BackgroundSubHistogram and the cached Mask are not carried over.
            return new AlysChannelTaskResultState<TObject, TMetrics>(this);
        }
    }

    /// <summary>
    /// Summary description for AlysChannelTaskResult.
    /// </summary>
    public class AlysChannelTaskResult : DisposableBase
    {
        /// <summary>
        /// Sets only the channel type and leaves every image list null.
        /// </summary>
        protected AlysChannelTaskResult(AlysChannelType channelType)
        {
            ChannelType = channelType;
        }

        /// <summary>
        /// The lists are stored by reference as given, and this result then disposes them in
        /// Dispose, so callers should not dispose them separately.
        /// </summary>
        public AlysChannelTaskResult(AlysChannelType channelType, Fi16ImageList background,
                List<uint> backgroundSubHistogram, Fi32ImageList labels, 
                Fi8ImageList maskImages = null,
                Fi16ImageList preProcImages = null)
            : this(channelType)
        {
            Background = background;
            BackgroundSubHistogram = backgroundSubHistogram;
            Labels = labels;
            MaskImages = maskImages;
            PreProcessedImages = preProcImages;
        }

        public Fi32ImageList Labels { get; private set; }
        public Fi16ImageList Background { get; private set; }
        public Fi8ImageList MaskImages { get; private set; }
        public List<uint> BackgroundSubHistogram { get; private set; }
        public Fi16ImageList PreProcessedImages { get; private set; }

        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                if (userCalled)
                {
                    // Each list is disposed and then set to null, so a later pass finds nothing to
                    // release. BackgroundSubHistogram is a plain list and is left untouched.
                    if (Labels != null)
                    {
                        Labels.Dispose();
                        Labels = null;
                    }
                    if (Background != null)
                    {
                        Background.Dispose();
                        Background = null;
                    }
                    if (PreProcessedImages != null)
                    {
                        PreProcessedImages.Dispose();
                        PreProcessedImages = null;
                    }
                    if (MaskImages != null)
                    {
                        MaskImages.Dispose();
                        MaskImages = null;
                    }
                }
            }
            // Call the parent's Dispose() method to clean up parent resources.
            base.Dispose(userCalled);
        }

        public AlysChannelType ChannelType { get; }

        public virtual AlysChannelTaskResultState ToAlysChannelTaskResultState()
        {
            // Carries only the channel code. That plain state type throws from
            // CreateJobImagePayload, so results of the non-generic class cannot produce a payload.
            return new AlysChannelTaskResultState(ChannelType.Code);
        }
    }
}
