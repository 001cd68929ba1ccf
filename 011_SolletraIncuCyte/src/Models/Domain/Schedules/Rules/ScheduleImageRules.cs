/*
 * Answers image-site questions, such as valid image densities, site positions, image size and
 * orientation, for one optics config and a swappable config. Each query builds an ImageSiteEngine
 * from the objective and the current config's vessel type, acquisition type and wide mode, then
 * asks it. The config may start null; it must be set through Config or a SetManualConfig call
 * before any query.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Rules
{
    public class ScheduleImageRules: DisposableBase, IScheduleImageRules
    {
        public ScheduleImageRules(IScheduleImageRulesConfig ve, OpticsConfig oc)
        {
            // Optics config, its cube and its objective must all be non-null; the rules config may
            // be null.
            SnAssert.NotNull(oc);
            SnAssert.NotNull(oc.Cube, oc.Objective);

            _config = ve;
            OpticsConfig = oc;
        }

        public ScheduleImageRules(OpticsConfig oc)
            : this(null, oc)
        { }

        /// <summary>
        /// Repeated calls return early, and Reset runs only on an explicit Dispose.
        /// </summary>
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

        public IScheduleImageRulesConfig Config
        {
            get { return _config; }
            // Reset runs before the new config is stored.
            set {
                Reset();
                _config = value;
            }
        }

        #region State Transitions
        /// <summary>
        /// Wraps the arguments in a ManualScheduleImageRulesConfig and stores it through Config, so
        /// the setter's Reset also runs.
        /// </summary>
        public void SetManualConfig(VesselType aVesselType, AcquisitionTypeCode code, bool anIsWideMode = false)
        {
            SetManualConfig(new ManualScheduleImageRulesConfig(aVesselType, code, anIsWideMode));
        }

        private void SetManualConfig(ManualScheduleImageRulesConfig state)
        {
            Config = state;
        }

        /// <summary>
        /// The config gets the vessel type's first valid acquisition type with wide mode off.
        /// </summary>
        public void SetDefaultManualConfig(int? vesselID, VesselType aVesselType)
        {
            SetManualConfig(ManualScheduleImageRulesConfig.CreateDefault(vesselID, aVesselType));
        }
        #endregion

        #region ImageEngine Queries
        private void AssertConfig()
        {
            if (Config == null) throw new InvalidOperationException("Non-null Config required.");
        }

        /// <summary>
        /// Every read asserts a config and creates a new ImageSiteEngineReference, so nothing is
        /// cached between queries and each one sees the current objective and config.
        /// </summary>
        private ImageSiteEngine Engine
        {
            get
            {
                AssertConfig();
                // AcquisitionTypeNonNull turns a null acquisition type into Standard.
                return new ImageSiteEngineReference().GetEngine(Objective, Config.VesselType, Config.AcquisitionTypeNonNull, Config.IsWideMode);
            }
        }

        protected virtual void Reset()
        {
            new ImageSiteEngineReference().Reset();
        }

        public OpticsConfig OpticsConfig { get; private set; }
        protected Objective Objective { get { return OpticsConfig.Objective; } }

        public SizeF OrientForDrawing(SizeF size_mm) { return Engine.OrientForDrawing(size_mm); }
        public IEnumerable<int> ValidImagesDensities { get { return Engine.ValidImagesDensities; } }
        public IEnumerable<PointF> GetImageSites(int imageDensity) { return Engine.GetImageSites(imageDensity); }
        public bool IsValidImageDensity(int imageDensity) { return Engine.ValidImageDensity(imageDensity); }
        public bool IsValidAcquisitionType() { return Engine.IsValidAcquisitionType(); }
        public bool IsWideModeAvailable { get { return Engine.WideModeAvailable; } }
        public bool ForceWideMode { get { return Engine.ForceWideMode; } }
        public bool SavedImageMirrored { get { return Engine.SavedImageMirrored; } }
        public int SavedImageClockwiseRotation { get { return Engine.SavedImageClockwiseRotation; } }
        public bool ValidVessel { get { return Engine.ValidVessel; } }
        /// <summary>
        /// Goes through GetImageSize on every read, so the size follows the current objective and
        /// config.
        /// </summary>
        public ImageSize ImageSize
        {
            get
            {
                // the definition for engine is in the class to be dirty-changable.
                // the scanning will use the engine.
                // it got a bug caching like when changing objective, size not updated.
                return GetImageSize();
            }
        }
        #endregion

        //---------------------------------------------------------------------
        public ImageSize GetImageSize()
        {
            // optics not a consideration for MaxImageDensity; hence Standard naming
            // hard code one-plane; MaxImageDensity is streaming scan only
            return GetEngine().GetImageSize(ScanVesselImageTypeCode.PhaseSinglePlane);
        }

        /// <summary>
        /// Unlike Engine, this does not call AssertConfig, so a null Config fails on dereference
        /// rather than with InvalidOperationException.
        /// </summary>
        private ImageSiteEngine GetEngine()
        {
            return new ImageSiteEngineReference().GetEngine(Objective, Config.VesselType, Config.AcquisitionTypeNonNull, Config.IsWideMode);
        }

        #region private
        private IScheduleImageRulesConfig _config;
        #endregion
    }
}
