/*
 * Caches one ImageSiteEngine and reuses it while the vessel type ID, scan type and wide mode match
 * the last request. The objective is not part of that check, so a call differing only in objective
 * returns the cached engine. Any other change builds a new engine in its place. Reset disposes the
 * cached engine and clears it, and an explicit Dispose calls Reset.
 */
using System;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Rules
{
    public class ImageSiteEngineReference : DisposableBase
    {
        protected override void Dispose(bool userCalled)
        {
            //------------------------------------------------------
            if (IsDisposed)
                return;

            base.Dispose(userCalled);

            //------------------------------------------------------
            if (userCalled)
            {
                Reset();
            }
        }

        public ImageSiteEngine GetEngine(
                Objective o,
                VesselType vesselType,
                AcquisitionTypeCode scanType,
                bool wideMode)
        {
            // Null objective or vessel type throws InvalidOperationException before the cache is
            // consulted.
            if (o == null) throw new InvalidOperationException("Non-null objective required.");
            if (vesselType == null) throw new InvalidOperationException("Non-null vesselType required.");

            //------------------------------------------------------
            if (_e == null ||
                _e.Config.VesselTypeID != vesselType.ID ||
                _e.Config.VesselScanType != scanType ||
                _e.Config.WideMode != wideMode)
            {
                var vesselTypeDerived = new ImageSiteVesselTypeDerived(vesselType);

                _e = new ImageSiteEngine(o, vesselTypeDerived, scanType, wideMode);
            }

            //------------------------------------------------------
            return _e;
        }

        public void Reset()
        {
            if (_e != null)
            {
                _e.Dispose();
                _e = null;
            }
        }

        private ImageSiteEngine _e;
    }
}
