/*
 * Estimates how many seconds marking a vessel will take, by passing mark locations and well
 * geometry to an owned MarkTimeEstimatorInterop engine. The engine is created in the constructor
 * and disposed through the DisposableBase pattern.
 */
using System.Collections.Generic;
using System.Drawing;
using VelveVo.MarkTimeEstimation;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public class VesselMarkingDurationEstimator : DisposableBase
    {
        private MarkTimeEstimatorInterop _engine;

        public VesselMarkingDurationEstimator(int buildType)
        {
            _engine = new MarkTimeEstimatorInterop(buildType);
        }

        /// <summary>
        /// Returns early once already disposed. The engine is disposed only on the explicit Dispose
        /// path, when userCalled is true.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose(userCalled);
            if (userCalled)
            {
                _engine.Dispose();
            }
        }

        /// <summary>
        /// The engine writes its result through a pointer to the local seconds variable, which
        /// needs unsafe compilation. Only swellSeperation.Width is passed; its Height is not used.
        /// </summary>
        unsafe public float EstimateVesselSeconds(List<MarkLocation> markLocations, int vesselTypeID, SizeF swellSize, SizeF swellSeperation)
        {
            float seconds = 0;
            var secondsPtr = &seconds;
            _engine.EstimateMarkTime(vesselTypeID, swellSize.Width, swellSize.Height, swellSeperation.Width, markLocations, secondsPtr);
            return seconds;
        }
    }
}
