/*
 * Fixed mode answers for previewing. Only HasVesselControls, IsPreviewMode and
 * ShowsScanTimeOverlay are true, so time navigation, times, tools, export, unpacking,
 * multi-select, vessel loading and the slideshow button are off.
 */
using Solletra.IncuCyte.Models.Domain.VesselViewing;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.DvModes
{
    public class DvPreviewMode : IDvModeView
    {
        public bool AllowsImageExport
        {
            get { return false; }
        }

        public bool AllowsTimeNavigation
        {
            get { return false; }
        }

        public bool ShowsTimes
        {
            get { return false; }
        }

        public bool ShowsTools
        {
            get { return false; }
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
            get { return true; }
        }

        public bool IsSelectionMode
        {
            get { return false; }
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
            get { return false; }
        }

        public bool SupportsMultiSelect
        {
            get { return false; }
        }

        public bool SupportsVesselLoading
        {
            get { return false; }
        }

        public bool ShowsVesselControls
        {
            get { return false; }
        }

        public bool IsCalTestMode
        {
            get { return false; }
        }

        /// <summary>
        /// Unlike the calibration-test mode, preview keeps the scan-time overlay on while hiding
        /// the time display itself (ShowsTimes is false).
        /// </summary>
        public bool ShowsScanTimeOverlay
        {
            get { return true; }
        }

        public bool ShowsPlateMapSelectionControl
        {
            get { return false; }
        }
    }
}
