/*
 * Defines plain-data snapshots of channel task results, with public setters and parameterless
 * constructors. The generic state is built from a live AlysChannelTaskResult by encoding its
 * label, mask and preprocessed image lists as TIFF byte arrays and copying its objects into a
 * list. It later turns itself, together with a JobImagePayloadLite, into a typed JobImagePayload.
 * The non-generic state holds only the channel code and cannot make a payload.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.TaskResults
{
    /// <summary>
    /// Summary description for AlysChannelTaskResultState.
    /// </summary>
    public class AlysChannelTaskResultState
    {
        public AlysChannelTypeCode ChannelType;

        protected AlysChannelTaskResultState()
        { }

        public AlysChannelTaskResultState(AlysChannelTypeCode channelType)
        {
            ChannelType = channelType;
        }

        public virtual JobImagePayload CreateJobImagePayload(JobImagePayloadLite lite)
        {
            // A state made by the non-generic ToAlysChannelTaskResultState is of exactly this
            // type, so calling this method on it throws.
            throw new IcNotExpectedFunctionalityException("Child classes must implement this");
        }
    }

    /// <summary>
    /// Summary description for AlysChannelTaskResultState.
    /// </summary>
    public class AlysChannelTaskResultState<TObject, TMetrics> : AlysChannelTaskResultState
        where TObject : IAlysObject
        where TMetrics : IChannelMetrics
    {
        public AlysChannelTaskResultState()
        { }

        public AlysChannelTaskResultState(AlysChannelTaskResult<TObject, TMetrics> val)
            : this(val.ChannelType.Code, val.Labels, val.MaskImages, val.PreProcessedImages, val.Objects, val.Metrics) { }

        /// <summary>
        /// Each image list is encoded with ToByteArrayTiff. A null list gives a null array rather
        /// than an empty one.
        /// </summary>
        private AlysChannelTaskResultState(AlysChannelTypeCode channelType,
                Fi32ImageList labels, Fi8ImageList maskImages, Fi16ImageList preProcImages,
                IEnumerable<TObject> objects, TMetrics metrics)
            : this(channelType, labels?.ToByteArrayTiff(), maskImages?.ToByteArrayTiff(), preProcImages?.ToByteArrayTiff(),
                objects, metrics)
        { }

        public AlysChannelTaskResultState(AlysChannelTypeCode channelType,
                byte[] labels, byte[] mask, byte[] preProc,
                IEnumerable<TObject> objects, TMetrics metrics)
            : base(channelType)
        {
            Labels = labels;
            Mask = mask;
            PreProc = preProc;
            // ToList gives the state its own list, so a lazy source is enumerated once, here. A
            // null sequence stays null.
            Objects = objects != null ? objects.ToList() : null;
            Metrics = metrics;
        }

        public byte[] Labels { get; set; }
        public byte[] Mask { get; set; }
        public byte[] PreProc { get; set; }
        public List<TObject> Objects { get; set; }
        public TMetrics Metrics { get; set; }

        public sealed override JobImagePayload CreateJobImagePayload(JobImagePayloadLite lite)
        {
            // Sealed, so every subclass builds the same typed payload from the lite's image info,
            // its stage position and this state.
            return new JobImagePayload<TObject, TMetrics>(lite.ImageInfo, lite.StagePosition, this);
        }
    }
}
