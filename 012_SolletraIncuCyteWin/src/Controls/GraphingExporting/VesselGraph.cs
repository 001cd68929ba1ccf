using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Solletra.IncuCyte.Client.Models.GraphingExporting;

namespace Solletra.IncuCyte.Win.Controls.GraphingExporting
{
    /// <summary>
    /// The vessel graph: the titles above a plate-shaped grid with one small trace of the metric
    /// per well, drawn by MiniTraceGrid; it prints, previews and saves as an image.
    /// </summary>
    public class VesselGraph : Control
    {
        private const int TitleSpacing = 4;
        private MiniTraceGrid _grid;
        private VesselGraphData _graphGrid;
        private VesselGraphTitles _graphTitles;
        private float _graphFontSize = 8;
        private bool _logarithmicY;
        private bool _timeAxis = true;
        private bool _plateMapColors;
        private float _markerSize = 4;
        private Font _graphFont;
        private bool _isLineGraph = true;

        public VesselGraph()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            ForeColor = Color.Black;
        }

        /// <summary>Raised when a new grid brings its own extents.</summary>
        public event EventHandler GraphExtentsChanged;

        public VesselGraphData GraphGrid
        {
            get { return _graphGrid; }
            set
            {
                _graphGrid = value;
                _grid = value == null ? null : new MiniTraceGrid(value.Columns, value.Rows, value.Data) { ShowHeaders = true };
                ApplySettings();
                GraphExtentsChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public VesselGraphTitles GraphTitles { get { return _graphTitles; } set { _graphTitles = value; Invalidate(); } }

        public float GraphFontSize { get { return _graphFontSize; } set { _graphFontSize = value; ApplySettings(); } }

        public bool LogarithmicYAxisChecked { get { return _logarithmicY; } set { _logarithmicY = value; Invalidate(); } }

        public bool TimeAxisChecked { get { return _timeAxis; } set { _timeAxis = value; ApplySettings(); } }

        /// <summary>Off, every trace takes the graph's colour; on, each well keeps its plate map colour.</summary>
        public bool PlateMapColorsChecked { get { return _plateMapColors; } set { _plateMapColors = value; Invalidate(); } }

        /// <summary>The marker size in pixels; the medium size (4) draws the grid's markers at their own size.</summary>
        public float MarkerSize { get { return _markerSize; } set { _markerSize = value; ApplySettings(); } }

        /// <summary>The font family of the grid's headers and scales; null takes the control's font.</summary>
        public Font GraphFont { get { return _graphFont; } set { _graphFont = value; ApplySettings(); } }

        public bool IsLineGraph { get { return _isLineGraph; } set { _isLineGraph = value; ApplySettings(); } }

        /// <summary>
        /// The value and time ranges the traces are drawn over. Empty extents (no time range)
        /// return the grid to the ranges of its own data.
        /// </summary>
        public GraphExtents GraphExtents
        {
            get { return _grid?.CurrentExtents ?? new GraphExtents(); }
            set
            {
                if (_grid == null || value == null)
                    return;
                _grid.CurrentExtents = value.MinTime == value.MaxTime ? _grid.OriginalExtents : value;
                Invalidate();
            }
        }

        private void ApplySettings()
        {
            if (_grid != null)
            {
                _grid.Font = new Font((_graphFont ?? Font).FontFamily, _graphFontSize);
                _grid.ShowTimeScale = _timeAxis;
                _grid.MarkerSizeMultiplier = _markerSize / 4f;
                // The grid's cached image does not follow the time scale setting, so it is redrawn.
                _grid.CurrentExtents = _grid.CurrentExtents;
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle, MiniTraceGrid.MiniTracePaintMode.Screen);
        }

        /// <summary>The titles, one line each from the top, then the grid in the space left.</summary>
        private void Draw(Graphics g, Rectangle bounds, MiniTraceGrid.MiniTracePaintMode mode)
        {
            float top = bounds.Top;
            var titles = new[] { _graphTitles?.Title1, _graphTitles?.Title2, _graphTitles?.Title3, _graphTitles?.Title4 }.Where(t => !string.IsNullOrEmpty(t));
            using (var titleFont = new Font(Font.FontFamily, _graphTitles?.FontSize > 0 ? _graphTitles.FontSize : 10))
            using (var brush = new SolidBrush(ForeColor))
            {
                foreach (var title in titles)
                {
                    var size = g.MeasureString(title, titleFont, bounds.Width);
                    g.DrawString(title, titleFont, brush, new RectangleF(bounds.Left, top, bounds.Width, size.Height), new StringFormat { Alignment = StringAlignment.Center });
                    top += size.Height + TitleSpacing;
                }
            }
            _grid?.Paint(g, RectangleF.FromLTRB(bounds.Left, top, bounds.Right, bounds.Bottom), mode, _logarithmicY, ForeColor, !_plateMapColors, _isLineGraph);
        }

        private PrintDocument CreatePrintDocument()
        {
            var document = new PrintDocument { DocumentName = _graphTitles?.Title1 ?? "Vessel Graph" };
            document.DefaultPageSettings.Landscape = true;
            document.PrintPage += (s, e) => Draw(e.Graphics, e.MarginBounds, MiniTraceGrid.MiniTracePaintMode.Print);
            return document;
        }

        public void Print()
        {
            using (var document = CreatePrintDocument())
            using (var dialog = new PrintDialog { Document = document, UseEXDialog = true })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    document.Print();
            }
        }

        public void PrintPreview()
        {
            using (var document = CreatePrintDocument())
            using (var dialog = new PrintPreviewDialog { Document = document })
            {
                dialog.ShowDialog(this);
            }
        }

        /// <summary>Saves the graph as drawn on screen, as a PNG, JPEG or BMP image.</summary>
        public void SaveAs()
        {
            using (var dialog = new SaveFileDialog { Filter = "PNG Image (*.png)|*.png|JPEG Image (*.jpg)|*.jpg|Bitmap Image (*.bmp)|*.bmp", FileName = "VesselGraph.png" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                var format = new[] { ImageFormat.Png, ImageFormat.Jpeg, ImageFormat.Bmp }[dialog.FilterIndex - 1];
                using (var bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
                {
                    using (var g = Graphics.FromImage(bitmap))
                    {
                        g.Clear(BackColor);
                        Draw(g, new Rectangle(Point.Empty, bitmap.Size), MiniTraceGrid.MiniTracePaintMode.Print);
                    }
                    bitmap.Save(dialog.FileName, format);
                }
            }
        }
    }
}
