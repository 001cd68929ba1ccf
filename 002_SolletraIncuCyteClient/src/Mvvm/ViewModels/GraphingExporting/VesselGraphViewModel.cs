/*
 * Holds the settings of a vessel graph window and opens its save, title and axis editor windows.
 * Initialize takes the graph data and axis, keeps that axis in _dataAxis for the axis editor's
 * resets, and copies up to four titles from the data. The title and axis editors get the current
 * values and a callback that writes the edited result back to GraphTitles or GraphAxis.
 * IsLineGraph decides which of the log y-axis and marker size options are shown.
 */
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting
{
    /// <summary>
    /// The vessel graph window: a small trace per well laid out like the plate, with its
    /// display options and the title and axis editors.
    /// </summary>
    public class VesselGraphViewModel : IcViewModelBase
    {
        public const int SmallMarker = 2;
        public const int MediumMarker = 4;
        public const int LargeMarker = 6;

        // The graph's own range, for the Axis Scales editor's resets.
        private VesselGraphAxis _dataAxis;

        public virtual VesselGraphData GraphGrid { get; set; }
        public virtual VesselGraphTitles GraphTitles { get; set; } = new VesselGraphTitles { FontSize = 10 };
        public virtual VesselGraphAxis GraphAxis { get; set; }
        public virtual float GraphFontSize { get; set; } = 8;
        public virtual bool IsLineGraph { get; set; } = true;
        public virtual bool LogarithmicYAxisChecked { get; set; }
        public virtual bool TimeAxisChecked { get; set; } = true;
        public virtual bool PlateMapColorsChecked { get; set; }
        public virtual bool PlateMapColorsEnabled { get; set; }
        public virtual int MarkerSize { get; set; } = MediumMarker;

        /// <summary>
        /// The log y-axis option goes with line graphs and the marker size option with the other
        /// kind, so only one of the two is shown at a time.
        /// </summary>
        public bool LogarithmicYAxisVisible => IsLineGraph;
        public bool MarkerSizeVisible => !IsLineGraph;
        public bool AxisScalesVisible => GraphGrid != null;

        /// <summary>
        /// These three checks act as radio buttons over MarkerSize. Checking one writes its size,
        /// and unchecking does nothing, so unchecking Small leaves MarkerSize at 2 until another
        /// size is checked.
        /// </summary>
        public bool SmallMarkerChecked { get => MarkerSize == SmallMarker; set { if (value) MarkerSize = SmallMarker; } }
        public bool MediumMarkerChecked { get => MarkerSize == MediumMarker; set { if (value) MarkerSize = MediumMarker; } }
        public bool LargeMarkerChecked { get => MarkerSize == LargeMarker; set { if (value) MarkerSize = LargeMarker; } }

        public void Initialize(VesselGraphData grid, VesselGraphAxis axis)
        {
            // The axis first: the graph given next writes its own extents back to an empty axis.
            GraphAxis = axis;
            GraphGrid = grid;
            // The editor callback reassigns GraphAxis, so _dataAxis keeps the axis given here.
            _dataAxis = GraphAxis;
            // Plate map colors can be turned on only when there is graph data.
            PlateMapColorsEnabled = grid != null;
            if (grid != null && grid.Titles != null)
            {
                // Titles past the fourth are dropped. With two titles, Title3 and Title4 become
                // null. The font size carries over from the current titles, 10 by default.
                GraphTitles = new VesselGraphTitles
                {
                    FontSize = GraphTitles.FontSize,
                    Title1 = grid.Titles.Count > 0 ? grid.Titles[0] : null,
                    Title2 = grid.Titles.Count > 1 ? grid.Titles[1] : null,
                    Title3 = grid.Titles.Count > 2 ? grid.Titles[2] : null,
                    Title4 = grid.Titles.Count > 3 ? grid.Titles[3] : null
                };
            }
        }

        // The Edit menu's Axis Scales, bound to whether there is a graph, reads it again.
        protected void OnGraphGridChanged() => RaisePropertyChanged(nameof(AxisScalesVisible));

        public void Close() => WindowingService.Close(UniqueId);

        public void SaveAs() => WindowingService.Show<GraphImageExporterViewModel>(null, "GraphingExporting.GraphImageExport", "Save Graph", this);

        public void ShowTitleEditor()
        {
            WindowingService.Show<VesselGraphTitlesViewModel>(null, "GraphingExporting.VesselGraphTitles", "Titles", this, null,
                vm => vm.Initialize(GraphTitles, titles => GraphTitles = titles));
        }

        public void ShowAxisScaleEditor()
        {
            // The reset range falls back to the current axis, and then to a new empty axis when
            // Initialize has not run or was given null.
            WindowingService.Show<VesselGraphAxisEditorViewModel>(null, "GraphingExporting.VesselGraphAxisEditor", "Axis Scales", this, null,
                vm => vm.Initialize(_dataAxis ?? GraphAxis ?? new VesselGraphAxis(), GraphAxis, axis => GraphAxis = axis));
        }
    }
}
