/*
 * Shared state for the deep-view vessel viewer: the job, scan vessel, user preferences, current
 * user, viewport info, chip size, mode view, channel config manager and time-range scan patterns.
 * It also holds a settable selected metric and display flags for back-buffer preview and the color
 * map scale. Events signal changes to labels, packing, vessel, job, zoom level, color auto-scale
 * mode and selected metric, as well as added scans. Further events carry requests to zoom, step
 * through time, show the color map or auto-scale an image type's range. Subscribers react to these
 * events, and the two auto-scale requests pass the image type to rescale.
 */
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;

namespace Solletra.IncuCyte.Models.Domain.VesselViewing
{
    public interface IDeepViewUiState
    {
        event Action ShowLabelsChanged;
        event Action PackedViewChanged;

        event Action VesselChanged;
        event Action JobChanged;
        event Action<ScanDateTime, ScanPattern> ScanAdded;
        event Action ColorMapShown;
        event Action ZoomInRequested;
        event Action ZoomOutRequested;
        event Action ZoomFullVesselRequested;
        event Action PreviousTimeRequested;
        event Action NextTimeRequested;
        event Action ZoomLevelChanged;
        event Action ColorAutoScaleModeChanged;
        event Action<IImageType> AutoScaleRangeRequested;
        event Action<IImageType> BsAutoScaleRangeRequested;
        event Action SelectedMetricChanged;

        DvEngineChannelConfigManager ConfigManager { get; }
        IDvJob Job { get; }
        ScanVessel ScanVessel { get; }
        IncuCyteUserPreferences UserPrefs { get; }
        ITimePlotMetric SelectedMetric { get; set; }
        IDvModeView View { get; }

        ImageSize ChipSize { get; }

        User CurrentUser { get; }

        DvViewportInfo ViewPortInfo { get; }

        bool DrawPreviewBackBuffer { get; set; }

        TimeRangeScanPatternSet TimeRangeScanPatterns { get; set; }

        bool ShowColorMapScale { get; set; }
    }
}
