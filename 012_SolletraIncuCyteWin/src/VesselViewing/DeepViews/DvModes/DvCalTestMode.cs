/*
 * Fixed mode answers for calibration-test viewing. Only HasVesselControls and IsCalTestMode are
 * true, so export, time navigation, tools, selection, loading, slideshow, chipping and the
 * scan-time overlay are all off.
 */
using Solletra.IncuCyte.Models.Domain.VesselViewing;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.DvModes
{
    public class DvCalTestMode : IDvModeView
    {
        public bool AllowsImageExport
        {
            get { return false; }
        }

        /// <summary>
        /// False even though HasVesselControls below is true. These are two separate flags, so a
        /// mode can have vessel controls without showing them.
        /// </summary>
        public bool ShowsVesselControls
        {
            get { return false; }
        }

        public bool AllowsTimeNavigation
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
            get { return false; }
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

        public bool ShowsTimes
        {
            get { return false; }
        }

        public bool ShowsTools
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

        /// <summary>
        /// Within this document's modes, this is the only class that answers true here.
        /// </summary>
        public bool IsCalTestMode
        {
            get { return true; }
        }

        public bool ShowsScanTimeOverlay
        {
            get { return false; }
        }

        public bool ShowsPlateMapSelectionControl
        {
            get { return false; }
        }
    }
}
