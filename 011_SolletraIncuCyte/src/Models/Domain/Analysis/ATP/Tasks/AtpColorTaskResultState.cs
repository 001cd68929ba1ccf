/*
 * Serializable snapshot of an AtpColorTaskResult. The background images become TIFF byte arrays,
 * while histograms and the ratio scale and bias are copied across as plain fields. The
 * parameterless constructor leaves every field at its default for deserialization.
 */
using System;
using System.Collections.Generic;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks
{
    public class AtpColorTaskResultState : 
    AlysChannelTaskResultState<IATPObject, IATPMetrics>
    {
        public List<uint> RatioHistogram;

        public Byte[] AcceptorBackground;
        public List<uint> AcceptorBackgroundSubHistogram;

        public Byte[] FretBackground;
        public List<uint> FretBackgroundSubHistogram;

        public float RatioScale;
        public float RatioBias;

        public AtpColorTaskResultState()
        { 
        }

        public AtpColorTaskResultState(AtpColorTaskResult r)
            :
            base(r)
        {
            // The result's constructor stored the ratio histogram as BackgroundSubHistogram, so
            // that value is read back here as RatioHistogram.
            RatioHistogram = r.BackgroundSubHistogram;
            // The ?. leaves the byte array null when the result has no acceptor background, for
            // example after it has been disposed.
            AcceptorBackground = r.AcceptorBackground?.ToByteArrayTiff();
            AcceptorBackgroundSubHistogram = r.AcceptorBackgroundSubHistogram;
            FretBackground = r.FretBackground?.ToByteArrayTiff();
            FretBackgroundSubHistogram = r.FretBackgroundSubHistogram;
            RatioScale = r.AtpRatioScale;
            RatioBias = r.AtpRatioBias;
        }
    }
}
