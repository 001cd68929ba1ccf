/*
 * Holds the ATP color-channel output of one task: labels, objects, metrics, the ratio image and
 * its histogram. On top of these it keeps the FRET and acceptor background images with their
 * background-subtracted histograms, plus the ratio scale, bias and noise standard deviation. The
 * images are disposed here, and ToAlysChannelTaskResultState turns the result into its
 * serializable state.
 */
using System.Collections.Generic;

using Solletra.Diagnostics;
using VelveVo.Processing;

using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;

using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks
{
    public class AtpColorTaskResult : ColorAlysChannelTaskResult<IATPObject, IATPMetrics>
    {
        /// <summary>
        /// The ratio image is passed to the base as the pre-processed images, and the ratio
        /// histogram becomes the base BackgroundSubHistogram. The channel type is always C2, so
        /// this result sits in the C2 slot of AtpAlysChannelTaskResultSet. The background images,
        /// their histograms and the three ratio values are kept on this class.
        /// </summary>
        public AtpColorTaskResult(
            Fi32ImageList aAtpColorLabelsContext,
            Fi16ImageList aRatioImage,
            List<uint> ratioImageHistogram,
            IEnumerable<IATPObject> colorObjects,
            IATPMetrics colorMetrics,
            Fi16ImageList fretBackground,
            List<uint> fretBackgroundSubHistogram,
            Fi16ImageList acceptorBackground,
            List<uint> acceptorBackgroundSubHistogram,
            float atpRatioScale,
            float atpRatioBias,
            float atpRatioNoiseStd
        ) : 
        base(
            channelType: AlysChannelTypeCode.C2.ToColorAlysChannelType(), 
            objects: colorObjects,
            metrics: colorMetrics,
            labels: aAtpColorLabelsContext,
            backgroundSubHistogram: ratioImageHistogram,
            preProcImages: aRatioImage
        )
        {
            FretBackground = fretBackground;
            FretBackgroundSubHistogram = fretBackgroundSubHistogram;
            AcceptorBackground = acceptorBackground;
            AcceptorBackgroundSubHistogram = acceptorBackgroundSubHistogram;
            AtpRatioScale = atpRatioScale;
            AtpRatioBias = atpRatioBias;
            AtpRatioNoiseStd = atpRatioNoiseStd;
        }

        /// <summary>
        /// Background images and histograms are read by AtpAlysType when it extracts background
        /// data per color.
        /// </summary>
        public Fi16ImageList FretBackground { get; private set; }
        public List<uint> FretBackgroundSubHistogram { get; private set; }
        public Fi16ImageList AcceptorBackground { get; private set; }
        public List<uint> AcceptorBackgroundSubHistogram { get; private set; }

        public float AtpRatioScale { get; private set; }
        public float AtpRatioBias { get; private set; }
        public float AtpRatioNoiseStd { get; private set; }

        /// <summary>
        /// The two background images are disposed and set to null only on an explicit Dispose
        /// before disposal has happened. The finalizer path and repeated calls skip them, and the
        /// base Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                if (userCalled)
                {
                    if (FretBackground != null)
                    {
                        FretBackground.Dispose();
                        FretBackground = null;
                    }
                    if (AcceptorBackground != null)
                    {
                        AcceptorBackground.Dispose();
                        AcceptorBackground = null;
                    }
                }
            }
            base.Dispose(userCalled);
        }

        /// <summary>
        /// Converts to AtpColorTaskResultState, which stores the background images as TIFF bytes.
        /// </summary>
        public override AlysChannelTaskResultState ToAlysChannelTaskResultState()
        {
            return new AtpColorTaskResultState(this);
        }
    }
}
