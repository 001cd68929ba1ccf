/*
 * Holds the output of a sub-population phase-channel task: the labelled image context, the objects
 * found, their metrics and flags for C1 and C2 metrics. PhaseMask is derived from the first label
 * image and the current objects. Update and Dispose both release the cached mask, and Dispose also
 * releases the label context, which this result owns.
 */
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks
{
    public class SubPopPhaseChannelTaskResult : SubPopImageChannelTaskResult
    {
        /// <summary>
        /// Cache behind PhaseMask. It is null when the mask has not been built or has been released
        /// by Update or Dispose.
        /// </summary>
        public Fi8Gray _phaseMask;

        /// <summary>
        /// The arguments are stored without checks. The result takes ownership of aLabelsContext
        /// and releases it in Dispose.
        /// </summary>
        public SubPopPhaseChannelTaskResult( Fi32LabeledAndSaveFormat aLabelsContext, List<SubPopObject> subPopObjects, SubPopMetrics subPopMetrics, bool aIncludesC1Metrics,
                                             bool aIncludesC2Metrics )
        {
            LabelsContext    = aLabelsContext;
            SubPopObjects    = subPopObjects;
            SubPopMetrics    = subPopMetrics;
            IncludesC1Metrics = aIncludesC1Metrics;
            IncludesC2Metrics = aIncludesC2Metrics;
        }

        public Fi8Gray PhaseMask
        {
            get
            {
                // Built on first access from the first label image and cached. It is rebuilt
                // after Update replaces the objects.
                if ( _phaseMask == null )
                {
                    // First throws if the label context holds no images. Reading PhaseMask after
                    // Dispose fails because LabelsContext is then null.
                    Fi32Labeled img = LabelsContext.Images.First();
                    SnAssert.NotNull( img );
                    _phaseMask = AlysJobMask.GeneratePassMask( img.Size, img, SubPopObjects );
                }
                return _phaseMask;
            }
        }

        public Fi32LabeledAndSaveFormat LabelsContext { get; private set; }
        public List<SubPopObject> SubPopObjects { get; private set; }

        /// <summary>
        /// Replaces the objects and invalidates the cached PhaseMask.
        /// </summary>
        public void Update( List<SubPopObject> objects )
        {
            SubPopObjects = objects;
            if ( _phaseMask != null )
            {
                // Disposing before clearing the field frees the old mask's image memory at once,
                // and the next read then builds the mask from the new objects.
                _phaseMask.Dispose();
                _phaseMask = null;
            }
        }

        public SubPopMetrics SubPopMetrics { get; private set; }

        public bool IncludesC1Metrics { get; private set; }

        public bool IncludesC2Metrics { get; private set; }

        /// <summary>
        /// On the first explicit dispose, the cached mask is released before the label context it
        /// was built from. Both fields are then nulled.
        /// </summary>
        protected override void Dispose( bool userCalled )
        {
            if ( !IsDisposed )
            {
                if ( userCalled )
                {
                    if ( _phaseMask != null )
                    {
                        _phaseMask.Dispose();
                        _phaseMask = null;
                    }
                    if ( LabelsContext != null )
                    {
                        LabelsContext.Dispose();
                        LabelsContext = null;
                    }
                }
            }
            base.Dispose( userCalled );
        }
    }
}
