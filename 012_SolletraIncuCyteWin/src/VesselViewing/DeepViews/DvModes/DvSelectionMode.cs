/*
 * Shared answers for the selection-mode subclasses. It turns on time navigation, times, tools,
 * multi-select, vessel loading and the scan-time overlay, and turns off export, unpacking and the
 * slideshow button. Subclasses change behavior only through the type check in SupportChipping and
 * the one virtual property.
 */
using Solletra.IncuCyte.Models.Domain.VesselViewing;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.DvModes
{
    public abstract class DvSelectionMode : IDvModeView
    {
        public bool AllowsImageExport
        {
            get { return false; }
        }

        public bool ShowsVesselControls
        {
            get { return false; }
        }

        public bool AllowsTimeNavigation
        {
            get { return true; }
        }

        public bool ShowsTimes
        {
            get { return true; }
        }

        public bool ShowsTools
        {
            get { return true; }
        }

        public bool AllowsUnpacking
        {
            get { return false; }
        }

        public bool HasVesselControls
        {
            get { return true; }
        }

        public bool IsPreviewMode
        {
            get { return false; }
        }

        public bool IsSelectionMode
        {
            get { return true; }
        }

        public bool IsStandardMode
        {
            get { return false; }
        }

        public bool ShowSlideShowButton
        {
            get { return false; }
        }

        public bool SupportChipping
        {
            // Decided by the runtime type, so only DvLaunchJobSelectionMode instances get true.
            // The other subclasses fall through to false.
            get { return this is DvLaunchJobSelectionMode; }
        }

        public bool SupportsMultiSelect
        {
            get { return true; }
        }

        public bool SupportsVesselLoading
        {
            get { return true; }
        }

        public bool IsCalTestMode
        {
            get { return false; }
        }

        public bool ShowsScanTimeOverlay
        {
            get { return true; }
        }

        /// <summary>
        /// The only overridable member here. DvSubPopGatingSelectionMode overrides it to return
        /// true.
        /// </summary>
        public virtual bool ShowsPlateMapSelectionControl
        {
            get { return false; }
        }
    }
}
