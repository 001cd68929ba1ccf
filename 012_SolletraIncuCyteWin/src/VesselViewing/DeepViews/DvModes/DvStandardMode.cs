/*
 * Fixed mode answers for normal viewing. Among this document's modes it is the only one allowing
 * image export, unpacking and the slideshow button, and the only one showing vessel controls.
 * Chipping and the plate-map selection control stay off, and the preview, selection and
 * calibration-test flags are false.
 */
using Solletra.IncuCyte.Models.Domain.VesselViewing;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.DvModes
{
    public class DvStandardMode : IDvModeView
    {
        public bool AllowsImageExport
        {
            get { return true; }
        }

        public bool ShowsVesselControls
        {
            get { return true; }
        }

        public bool AllowsTimeNavigation
        {
            get { return true; }
        }

        public bool AllowsUnpacking
        {
            get { return true; }
        }

        public bool HasVesselControls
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
            get { return true; }
        }

        public bool ShowSlideShowButton
        {
            get { return true; }
        }

        public bool SupportChipping
        {
            get { return false; }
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

        public bool ShowsPlateMapSelectionControl
        {
            get { return false; }
        }
    }
}
