/*
 * Backs vessel image navigation controls. It holds flags for the first or last time and for zoom
 * limits, the next and previous available scan times, and the visibility of time, tool and
 * slideshow buttons. Its commands zoom, show the full vessel, step or jump through time and report
 * ruler changes. Events signal vessel, zoom and loading changes and newly added scans. Legend and
 * color map scale visibility are settable, and a separate flag says whether the color map scale
 * can be shown.
 */
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;

namespace Solletra.IncuCyte.Models.Domain.VesselViewing
{
    public interface IVesselImageControlsContext
    {
        bool AtFirstTime { get; }
        bool AtLastTime { get; }
        bool AtMaxZoom { get; }
        bool AtMinZoom { get; }
        ScanDateTime NextAvailableTime { get; }
        bool ShowTimeNavigationButtons { get; }
        bool ShowToolButtons { get; }
        bool ShowSlideshowButton { get; }
        ScanDateTime PreviousAvailableTime { get; }

        event Action VesselChanged;
        event Action ZoomLevelChanged;
        event Action<ScanDateTime, ScanPattern> ScanAdded;
        event Action DoneLoading;

        void ZoomIn();
        void ZoomOut();
        void FullVessel();
        void NextTime();
        void PreviousTime();
        void RulerStateChanged(bool enabled);
        bool ShowLegend { get; set; }
        bool ShowColorMapScale { get; set; }
        void FirstTime();
        bool CanShowColormapScale { get; }
    }
}
