/*
 * Holds the output of a sub-population colour-channel task: a 16-bit background image and its
 * histogram. The result owns the background image and releases it on an explicit Dispose.
 */
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks
{
    public class SubPopColorChannelTaskResult : SubPopImageChannelTaskResult
    {
        public SubPopColorChannelTaskResult( Fi16GrayAndSaveFormat aBackground, List<uint> aBackgroundSubHistogram )
        {
            Background            = aBackground;
            BackgroundSubHistogram = aBackgroundSubHistogram;
        }

        public Fi16GrayAndSaveFormat Background { get; private set; }
        public List<uint> BackgroundSubHistogram { get; private set; }

        /// <summary>
        /// The background is released only on an explicit, first-time dispose. The histogram list
        /// needs no release, and the base Dispose runs in every case.
        /// </summary>
        protected override void Dispose( bool userCalled )
        {
            if ( !IsDisposed )
            {
                if ( userCalled )
                {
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
