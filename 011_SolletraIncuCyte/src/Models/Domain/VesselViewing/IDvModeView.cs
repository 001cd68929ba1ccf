/*
 * Capability and mode flags for a deep-view mode: which vessel controls, tools, times, scan-time
 * overlay and plate map selection it shows, and whether it allows unpacking, export, time
 * navigation, vessel loading, multi-select or chipping. It also has standard, preview, selection
 * and CalTest mode flags.
 */
namespace Solletra.IncuCyte.Models.Domain.VesselViewing
{
    public interface IDvModeView
    {
        bool HasVesselControls { get; }
        bool AllowsUnpacking { get; }
        bool AllowsImageExport { get; }
        bool ShowSlideShowButton { get; }
        bool SupportsVesselLoading { get; }

        bool IsStandardMode { get; }
        bool IsPreviewMode { get; }
        bool IsSelectionMode { get; }
        bool IsCalTestMode { get; }

        bool SupportsMultiSelect { get; }
        bool SupportChipping { get; }
        bool AllowsTimeNavigation { get; }
        bool ShowsTools { get; }
        bool ShowsTimes { get; }
        bool ShowsVesselControls { get; }
        bool ShowsPlateMapSelectionControl { get; }
        bool ShowsScanTimeOverlay { get; }
    }
}
