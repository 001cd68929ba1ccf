/*
 * Carries the values computed by the scratch wound's initial task. SwInitialTaskValuesState is the
 * plain saved form. SwInitialTaskValues is the runtime form, which owns the initial wound mask
 * image and disposes it. SwFailFilterObjects holds the phase and color objects that failed
 * filtering and offers null-tolerant counts.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks
{
    public class SwInitialTaskValuesState
    {
        public IncuCyte.Models.Domain.Vessels.SwellState Swell;
        public IncuCyte.Models.Domain.Vessels.SwellSiteState SwellSite;
        public float RelativeWoundDensityThreshold;
        public float RelativeWoundDensityBias;
        public int PassFilterObjectCount;
    }
    public class SwFailFilterObjects
    {
        public List<PhaseObject> PhaseObjects;
        public List<BasicColorObject> Color1Objects;
        public List<BasicColorObject> Color2Objects;

        public static int GetPhaseCount(SwFailFilterObjects fails)
        {
            // A null container or a null list both count as zero, so callers need no null checks.
            if (fails == null || fails.PhaseObjects == null) return 0;
            return fails.PhaseObjects.Count;
        }
        public static int GetColor1Count(SwFailFilterObjects fails)
        {
            if (fails == null || fails.Color1Objects == null) return 0;
            return fails.Color1Objects.Count;
        }
        public static int GetColor2Count(SwFailFilterObjects fails)
        {
            if (fails == null || fails.Color2Objects == null) return 0;
            return fails.Color2Objects.Count;
        }
    }

    public class SwInitialTaskValues : DisposableBase
    {

        /// <summary>
        /// Only the threshold, bias and object count are copied from the state; the mask is
        /// supplied separately and must not be null.
        /// </summary>
        public SwInitialTaskValues(SwInitialWoundMaskImage aMask, SwInitialTaskValuesState aState)
        {
            SnAssert.NotNull(aMask);
            Mask = aMask;
            RelativeWoundDensityThreshold = aState.RelativeWoundDensityThreshold;
            RelativeWoundDensityBias = aState.RelativeWoundDensityBias;
            PassFilterObjectCount = aState.PassFilterObjectCount;
        }
        /// <summary>
        /// The IsDisposed guard makes a repeat call a no-op. The mask is released only on an
        /// explicit Dispose, not from a finalizer, and is set to null afterwards.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (IsDisposed) return;
            base.Dispose(userCalled);
            if (userCalled)
            {
                if (Mask != null)
                {
                    Mask.Dispose();
                    Mask = null;
                }
            }
        }

        public SwInitialWoundMaskImage Mask { get; private set; }
        public Single RelativeWoundDensityThreshold { get; private set; }
        public Single RelativeWoundDensityBias { get; private set; }
        public Int32 PassFilterObjectCount { get; private set; }
    }
}
