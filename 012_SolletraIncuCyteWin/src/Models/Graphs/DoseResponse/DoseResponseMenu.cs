/*
 * Holds the DevExpress bar items of the dose-response graph's context menu and sets their checked,
 * grouped, enabled and visible states. Owning code must assign every item property before calling
 * any method here, because none of the methods check for null. The Initialize methods give each
 * radio-style group its default choice. InitializeXAxisUnitsCheckedState then syncs the units
 * checks with the chart. SetErrorBarEnabledStates and SetZoomEnabledStates recompute which items
 * are enabled from the current error choice and zoom level.
 */
using DevExpress.XtraBars;
using DevExpress.XtraCharts;

using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Win.GraphingExporting;
using Solletra.IncuCyte.Win.Models.Graphs.KineticEc50;

namespace Solletra.IncuCyte.Win.Models.Graphs.DoseResponse
{
    public class DoseResponseMenu
    {

        // error bar

        public BarSubItem ErrorBars
        {
            get;
            set;
        }
        public BarCheckItem NoErrorBars
        {
            get;
            set;
        }
        public BarCheckItem StandardDeviation
        {
            get;
            set;
        }
        public BarCheckItem StandardError
        {
            get;
            set;
        }

        public BarCheckItem FullBar
        {
            get;
            set;
        }
        public BarCheckItem TopBar
        {
            get;
            set;
        }
        public BarCheckItem BottomBar
        {
            get;
            set;
        }

        public BarCheckItem PerImage
        {
            get;
            set;
        }

        public BarSubItem ErrorCalculation
        {
            get;
            set;
        }
        public BarCheckItem PerWell
        {
            get;
            set;
        }
        public BarCheckItem WellMean
        {
            get;
            set;
        }

        // ambiguous points

        public BarCheckItem AmbiguousPoints
        {
            get;
            set;
        }

        // logarithmic axis

        public BarCheckItem LogarithmicAxisY
        {
            get;
            set;
        }

        // export

        public BarButtonItem Export
        {
            get;
            set;
        }

        // drag and drop

        public BarCheckItem GraphOnGraph
        {
            get;
            set;
        }
        public BarCheckItem ImageToDocument
        {
            get;
            set;
        }
        public BarCheckItem RawDataToDocument
        {
            get;
            set;
        }

        // zoom

        public BarButtonItem ZoomIn
        {
            get;
            set;
        }

        public BarButtonItem ZoomOut
        {
            get;
            set;
        }

        public BarButtonItem ZoomReset
        {
            get;
            set;
        }

        // x axis units

        public BarSubItem XAxisDisplay
        {
            get;
            set;
        }
        public BarCheckItem Hours
        {
            get;
            set;
        }
        public BarCheckItem Days
        {
            get;
            set;
        }

        public BarCheckItem Date
        {
            get;
            set;
        }

        // initialization

        #region Methods

        public void InitializeErrorBarItems()
        {
            // Check items that share a non-zero GroupIndex act as radio buttons, so checking one
            // unchecks the others. Group 1 holds the error type, and it defaults to no error bars.
            NoErrorBars.Checked = true;
            NoErrorBars.GroupIndex = 1;

            StandardDeviation.GroupIndex = 1;

            StandardError.GroupIndex = 1;

            // Group 2 holds the bar shape, with the full bar as the default.
            FullBar.Checked = true;
            FullBar.GroupIndex = 2;

            TopBar.GroupIndex = 2;

            BottomBar.GroupIndex = 2;

            // Group 3 is the per-image versus per-well choice, defaulting to per well. WellMean is
            // kept outside every group, so it toggles on its own.
            PerImage.GroupIndex = 3;
            PerWell.Checked = true;
            PerWell.GroupIndex = 3;
        }

        public void InitializeAmbiguousItem()
        {
            // Ambiguous points start shown.
            AmbiguousPoints.Checked = true;
        }

        public void InitializeWellMeanItems()
        {
            WellMean.Checked = true;
        }

        public void InitializeLogarithmicYAxisItems()
        {
            // The Y axis starts logarithmic, with no group, so this item is a plain on/off toggle.
            LogarithmicAxisY.Checked = true;
        }

        public void InitializeDragAndDropItems()
        {
            // Group 4 picks one drag-and-drop target, with graph-on-graph as the default.
            GraphOnGraph.Checked = true;
            GraphOnGraph.GroupIndex = 4;

            ImageToDocument.GroupIndex = 4;

            RawDataToDocument.GroupIndex = 4;
        }

        public void InitializeXAxisDisplayItems()
        {
            // Group 5 holds the X-axis unit, with hours as the default.
            // InitializeXAxisUnitsCheckedState later replaces this default with the chart's actual
            // unit.
            Hours.Checked = true;
            Hours.GroupIndex = 5;

            Days.GroupIndex = 5;

            Date.GroupIndex = 5;
        }

        public void InitializeXAxisUnitsCheckedState(ChartControl chart)
        {
            // Each check is read from the chart's current axis, not from the menu, so the three
            // checks follow whatever unit the chart already shows.
            Hours.Checked = new KineticEc50Series().IsHoursAxisX(chart);
            Days.Checked = new KineticEc50Series().IsDaysAxisX(chart);
            Date.Checked = new KineticEc50Series().IsDateAxisX(chart);
        }

        public void SetErrorBarEnabledStates(ErrorValue errorValue)
        {
            // For example, ErrorValue.None disables the full, top and bottom bar items and the
            // whole ErrorCalculation submenu. Any other error type enables all four.
            bool enabled = errorValue != ErrorValue.None;
            FullBar.Enabled = enabled;
            TopBar.Enabled = enabled;
            BottomBar.Enabled = enabled;
            ErrorCalculation.Enabled = enabled;
        }


        public void SetZoomEnabledStates(ChartControl chart)
        {
            // Zoom in stays available until the chart reaches its maximum zoom.
            ZoomIn.Enabled = !chart.IsAtMaxZoomIn();
            // Zoom out and reset share one condition, so both turn off once the chart is back at
            // its unzoomed view.
            ZoomOut.Enabled = chart.IsZoomedIn();
            ZoomReset.Enabled = chart.IsZoomedIn();
        }

        #endregion

        // visibility

        #region Methods

        public void ShowErrorBarMenu()
        {
            // Always and Never show or hide the whole submenu and its items, independent of their
            // enabled state.
            ErrorBars.Visibility = BarItemVisibility.Always;
        }

        public void HideErrorBarMenu()
        {
            ErrorBars.Visibility = BarItemVisibility.Never;
        }

        public void ShowWellMeanMenu()
        {
            WellMean.Visibility = BarItemVisibility.Always;
        }

        public void HideWellMeanMenu()
        {
            WellMean.Visibility = BarItemVisibility.Never;
        }

        public void ShowAmbiguousPointsMenu()
        {
            AmbiguousPoints.Visibility = BarItemVisibility.Always;
        }

        public void HideAmbiguousPointsMenu()
        {
            AmbiguousPoints.Visibility = BarItemVisibility.Never;
        }

        public void ShowUnitsMenuAxisX()
        {
            // Showing or hiding this submenu leaves the checked unit unchanged.
            XAxisDisplay.Visibility = BarItemVisibility.Always;
        }

        public void HideUnitsMenuAxisX()
        {
            XAxisDisplay.Visibility = BarItemVisibility.Never;
        }

        #endregion
    }
}
