/*
 * Declares the shared UI state of a vessel view, extending the mode provider. It publishes change
 * events for the loaded scan vessel, scan time, swell, swell site, unmixing, metric and mode. It
 * also publishes viewport, navigation, key, zoom and picture-box interaction notifications. It
 * exposes the active image-stack identifier, the job, the metrics, the unmixing coefficients,
 * slide-show and job-mode transition flags, and a birdseye rectangle. SlideShowState has two
 * members, with Playing as the default zero value.
 */
using DevExpress.XtraEditors;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    public interface IVesselViewUiState : IVesselViewModeProvider
    {
        event System.EventHandler ScanVesselLoaded;
        event System.EventHandler ScanDateTimeChanged;
        event System.EventHandler SwellChanged;
        event System.EventHandler SwellSiteChanged;
        event System.EventHandler<Solletra.IncuCyte.Models.Domain.Images.UnmixChangedEventArgs> UnmixChanged;
        event System.EventHandler MetricChanged;
        event System.EventHandler ModeChanged;

        event System.Action ImageViewportChanged;
        event System.Action<Solletra.Win.PictureShowing.WholeWellNavigationToolDirection, bool, float> WholeWellNavigationRequested;
        event System.Action<System.Windows.Forms.KeyEventArgs> KeyPressed;

        event System.Action<int> ImageZoomLevelChanged;
        event System.Action UserPictureboxInteractionOccured;


        Solletra.IncuCyte.Models.Domain.Images.ScanVesselImageStackActiveIdentifier ImageStackActiveIdentifier { get; }
        Solletra.IncuCyte.Models.Domain.Jobs.Job Job { get; set; }
        System.Collections.Generic.IEnumerable<Solletra.IncuCyte.Models.Domain.Graphing.ITimePlotMetric> Metrics { get; }
        Solletra.IncuCyte.Models.Domain.Graphing.ITimePlotMetric Metric { get; set; }

        Solletra.IncuCyte.Models.Domain.Images.Color1SpectralUnmixingCoefficient Color1Unmix { get; }
        Solletra.IncuCyte.Models.Domain.Images.Color2SpectralUnmixingCoefficient Color2Unmix { get; }

        bool SlideShowRunning { get; set; }

        bool IsTransitioningToJobMode { get; set; }

        Solletra.IncuCyte.Client.Models.Vessels.UnmixEditorDataSource CreateUnmixEditorDataSource();

        System.Drawing.RectangleF Birdseye { get; set; }
        /// <summary>
        /// BeginImageChipping and EndImageChipping form a pair that brackets a chipping operation.
        /// </summary>
        void BeginImageChipping();
        void EndImageChipping();
        /// <summary>
        /// Its parameters match the signature of WholeWellNavigationRequested. In the same way,
        /// HandleKeyPress, DeclareUserPictureboxInteraction and DeclareImageZoomLevelChanged match
        /// KeyPressed, UserPictureboxInteractionOccured and ImageZoomLevelChanged.
        /// </summary>
        void RequestWholeWellNavigation(Solletra.Win.PictureShowing.WholeWellNavigationToolDirection direction, bool shiftHeld, float overlap);

        void HandleKeyPress(System.Windows.Forms.KeyEventArgs e);
        void DeclareUserPictureboxInteraction();

        void DeclareImageZoomLevelChanged(int zoomLevel);
        void ClearContext();
    }

    public enum SlideShowState
    {
        Playing,
        Paused,
    }
}
