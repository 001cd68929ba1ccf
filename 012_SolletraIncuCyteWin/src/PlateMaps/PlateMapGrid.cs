/*
 * Draws a plate map as a grid of coloured wells with optional lettered row and numbered column
 * headers, and turns mouse input into sets of well coordinates. SetWellData loads one GridWellData
 * per well in row-major order and groups touching wells with equal data into replicate groups,
 * which decide both the cell border style and the text overlays. Paint measures header text and
 * sizes cells from the given margin rectangle. In Edit mode it blits a cached background bitmap,
 * then adds a hover highlight and an animated outline around SelectedWells. Callers pass
 * MouseDown, MouseMove and MouseUp the same margin they pass to Paint, and call SelectionChanged
 * after changing SelectedWells so the outline is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solletra.Drawing;
using Solletra.IncuCyte.Client.Models.PlateMaps;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using System.Drawing.Drawing2D;

namespace Solletra.IncuCyte.Win.PlateMaps
{
   
    public  class PlateMapGrid:IPlateMapGrid
    {
        /// <summary>
        /// Set only by the constructor, together with Rows, because the well array bgs is sized
        /// once as Rows * Columns.
        /// </summary>
        public int Columns { get;private set; }

        public int Rows { get;private set; }

        /// <summary>
        /// When true, CellBounds reserves a header band of measured text size plus 10 pixels above
        /// and to the left of the grid, and DrawBackground paints the labels into it.
        /// </summary>
        public bool ShowHeaders { get; set; }

        /// <summary>
        /// Lets a drag inside the header band select whole rows, whole columns or, from the corner
        /// cell, the whole plate; see MouseHoverArea.
        /// </summary>
        public bool HeaderSelectionEnabled { get; set; }

        /// <summary>
        /// Hides the corner "All" label and allows DrawBackground to show a status message when no
        /// replicate text was printed.
        /// </summary>
        public bool HideAllSelector { get; set; }
        /// <summary>
        /// These two choose which status message DrawBackground shows, and IsInvalidPlateMap takes
        /// precedence over IsEmptyPlateMap.
        /// </summary>
        public bool IsEmptyPlateMap { get; set; }
        public bool IsInvalidPlateMap { get; set; }

        /// <summary>
        /// Makes CellBounds use the smaller of the two cell dimensions for both, which leaves
        /// unused space to the right of or below the grid.
        /// </summary>
        public bool SquareWells { get; set; }

        /// <summary>
        /// Height of the tallest column number; it and RowHeaderTextWidth are filled by
        /// DiscoverExtents and stay zero until it runs.
        /// </summary>
        float ColumnHeaderTextHeight { get; set; }

        float RowHeaderTextWidth { get; set; }

        /// <summary>
        /// Cleared by the Font setter so that the next Paint measures the header text again.
        /// </summary>
        bool discoveredExtents = false;

        Font _font;

        public Font Font
        {            
            get
            {
                return _font;
            }
            set
            {
                // A null font is ignored, so Font is never null after construction.
                if (value == null)
                {
                    return;
                }

                // A new font makes both the measured header sizes and the cached bitmap stale, so
                // Paint measures and redraws on its next call.
                discoveredExtents = false;

                if (Background != null)
                {
                    Background.Dispose();
                }
                Background = null;

                _font = value;
            }
        }       

        /// <summary>
        /// Bitmap of the whole margin area drawn by DrawBackground in Edit mode; null means Paint
        /// has to draw it again, and every place that replaces it disposes the old one first.
        /// </summary>
        Bitmap Background { get; set; }

        /// <summary>
        /// Well coordinates (X = column, Y = row) that get the crawling outline; nothing here
        /// changes this set, so whoever changes it must call SelectionChanged.
        /// </summary>
        public HashSet<Point> SelectedWells { get; private set; }

        public void SelectionChanged()
        {
            // Only sets a flag; the outline path itself is rebuilt lazily in the next Edit-mode
            // Paint.
            DirtySelectionOutlineCache = true;            
        }

        bool DirtySelectionOutlineCache = false;

        /// <summary>
        /// One entry per well in row-major order: well (X, Y) is at index Y * Columns + X. For
        /// example, well C2 on a 12-column plate is (1, 2), which gives 2 * 12 + 1 = 25.
        /// </summary>
        GridWellData[] bgs = null;

        public PlateMapGrid(int columns, int rows)
        {
            Columns = columns;
            Rows = rows;
            SelectedWells = new HashSet<Point>();
            // Assigned before bgs exists; the setter touches only the font, the extent flag and
            // Background, which is still null at this point.
            this.Font = SystemFonts.DialogFont;
            bgs = new GridWellData[rows * columns];
            // EmptyData never ends, so SetWellData stops once it has filled every well with white.
            SetWellData(EmptyData());
        }

        /// <summary>
        /// An endless sequence, so callers have to stop after a bounded number of items, as
        /// SetWellData does.
        /// </summary>
        IEnumerable<GridWellData> EmptyData()
        {
            while (true)
            {
                yield return new GridWellData{ color = Color.White };
            }          
        }

        public Color GetFinalWellColor(Point p)
        {
            // Row-major lookup with no range check, so the point has to lie inside the grid.
            int index = p.Y * Columns + p.X;
            return bgs[index].color;
        }

        /// <summary>
        /// Returns the live list that SetWellData clears and refills, not a copy.
        /// </summary>
        public List<ReplicateBounds> Replicates 
        { 
            get 
            {                
                return reps;
            } 
        } 

        List<ReplicateBounds> reps = new List<ReplicateBounds>();

        public void SetWellData(IEnumerable<GridWellData> data)
        {
            // The cached bitmap shows the well data, so it has to be redrawn on the next Edit-mode
            // Paint.
            if (Background != null)
            {
                Background.Dispose();
                Background = null;
            }

            int count = 0;

            // Copies until the array is full or the data runs out. With a short sequence the
            // trailing wells keep their previous entries, and an endless sequence ends because of
            // the break.
            foreach (var d in data)
            {
                bgs[count++] = d;
                
                if (count >= bgs.Length)
                {
                    break;
                }
            }

            // Rebuilds the replicate groups with a flood fill. Each well not yet in a group starts
            // a new group, which grows through left, right, upper and lower neighbours whose data
            // Equals the current well. Example on a 2x2 grid holding A A / B A: (0,0) pulls in
            // (1,0), which pulls in (1,1), giving one group of three, and (0,1) then forms its own
            // group.
            reps.Clear();
            
            for (int row = 0; row < Rows; row++)
            {
                for (int col = 0; col < Columns; col++)
                {                    
                    bool alreadyFound = false;

                    // Scans every existing group, so each well ends up in exactly one group.
                    foreach (ReplicateBounds r in reps)
                    {
                        if (r.InvolvedPoints.Contains(new Point(col, row)))
                        {
                            alreadyFound = true;
                            break;
                        }                        
                    }

                    if (alreadyFound)
                    {
                        continue;
                    }

                    ReplicateBounds discovered = new ReplicateBounds();

                    HashSet<Point> toSearch = new HashSet<Point>();
                    toSearch.Add(new Point(col, row));

                    // A neighbour qualifies if it is inside the grid, equals the well it is
                    // reached from, and is neither already in the group nor already queued; the
                    // last two tests stop the fill from revisiting wells.
                    Func<Point, Point, bool> check = (Point original, Point branch) =>
                    {
                        return branch.X >= 0 && branch.X < Columns && branch.Y >= 0 && branch.Y < Rows && bgs[original.Y * Columns + original.X].Equals(bgs[branch.Y * Columns + branch.X]) && !discovered.InvolvedPoints.Contains(branch) && !toSearch.Contains(branch);
                    };

                    while (toSearch.Count > 0)
                    {
                        // Any queued point can be taken next; it moves from the queue into the
                        // group only after all four of its neighbours have been tested.
                        Point p = toSearch.First();

                        Point test1 = p;
                        test1.X--;

                        Point test2 = p;
                        test2.X++;

                        Point test3 = p;
                        test3.Y--;

                        Point test4 = p;
                        test4.Y++;

                        if (check(p, test1))
                        {
                            toSearch.Add(test1);
                        }

                        if (check(p, test2))
                        {
                            toSearch.Add(test2);
                        }

                        if (check(p, test3))
                        {
                            toSearch.Add(test3);
                        }

                        if (check(p, test4))
                        {
                            toSearch.Add(test4);
                        }
                            
                        discovered.InvolvedPoints.Add(p);
                        toSearch.Remove(p);
                    }                    

                    reps.Add(discovered);
                }
            }
        }

        /// <summary>
        /// Measures the header label sizes once per font. CellBounds reads these sizes, so Paint
        /// calls this before any layout.
        /// </summary>
        void DiscoverExtents(Graphics g)
        {
            if (discoveredExtents)
                return;

            ColumnHeaderTextHeight = 0;

            for (int i = 0; i < Columns; i++)
            {
                SizeF size = g.MeasureString((i + 1).ToString(), Font);

                if (size.Height > ColumnHeaderTextHeight)
                {
                    ColumnHeaderTextHeight = size.Height;
                }
            }

            RowHeaderTextWidth = 0;

            // Index -1 stands for the corner "All" label, so the row header is made wide enough
            // for it as well as for the row letters.
            for (int i = -1; i < Rows; i++)
            {
                string text;
                if (i == -1)
                {
                    text = "All";
                }
                else
                {
                    // Row 0 is 'A', row 1 is 'B' and so on, the same mapping DrawBackground uses.
                    text = ((char)('A' + i)).ToString();
                }
                SizeF size = g.MeasureString(text, Font);

                if (size.Width > RowHeaderTextWidth)
                {
                    RowHeaderTextWidth = size.Width;
                }
            }

            discoveredExtents = true;
        }

        public void Activate()
        {
            this.ControlActivated = true;
        }

        public void Deactivate()
        {
            this.ControlActivated = false;
        }

        public event EventHandler MouseEnter;

        public event EventHandler MouseLeave;

        /// <summary>
        /// Clears the inside flag without raising MouseLeave, which only MouseMove raises.
        /// </summary>
        public void MouseExit()
        {
            MouseInside = false;
        }

        bool MouseInside = false;
        bool MouseIsDown = false;

        bool ControlActivated = false;

        /// <summary>
        /// Last pointer position seen inside the margin; Paint uses it for the hover highlight.
        /// </summary>
        Point MouseMoveAt;
        /// <summary>
        /// Position of the last press inside the margin, used as the start corner of a drag
        /// selection.
        /// </summary>
        Point MouseDownAt;

        public event WellsEventHandler WellsClicked;

        public void MouseDown(MouseEventArgs args, RectangleF margin)
        {
            // A press outside the margin starts no selection, so a later MouseUp is ignored unless
            // an earlier press landed inside.
            if (!margin.Contains(args.Location))
            {
                //Ignore any out of bounds inputs
                return;
            }

            MouseDownAt = args.Location;
            MouseIsDown = true;
        }

        public void MouseUp(MouseEventArgs args, RectangleF margin)
        {
            if (!MouseIsDown)
            {
                return;
            }

            // Copied to a local so that a handler unsubscribing between the null check and the
            // call cannot cause a null invocation.
            WellsEventHandler temp = WellsClicked;

            if (temp == null)
            {
                return;
            }

            // The area is computed while MouseIsDown is still true, so it spans from the press
            // point to the release point; clearing the flag before this call would shrink it to
            // the single release well.
            temp(this, args, MouseHoverArea(args.Location, margin));

            MouseIsDown = false;
        }

        /// <summary>
        /// Converts both corners to well coordinates, where -1 means the header band; without a
        /// press the area is just the well under currentMouse.
        /// </summary>
        IEnumerable<Point> MouseHoverArea(Point currentMouse, RectangleF margin)
        {
            Point a = PixelToWell(MouseDownAt, margin, true);
            Point b = PixelToWell(currentMouse, margin, true);

            if (!MouseIsDown)
            {
                a = b;
            }

            Rectangle bounds = new Rectangle(0, 0, Columns, Rows);

            // If both corners are in the row header (X = -1) the selection is whole rows, if both
            // are in the column header it is whole columns, and if both are in the corner cell it
            // is the whole plate. Example: pressing on row label B and releasing on D gives a =
            // (-1, 1) and b = (-1, 3), which selects rows 1 to 3 across all columns.
            bool negX = b.X == -1 && a.X == -1;
            bool negY = b.Y == -1 && a.Y == -1;
            bool allHeader = negX && negY;

            if (HeaderSelectionEnabled)
            {
                if (allHeader)
                {
                    return BoxRange(Point.Empty, new Point(Columns, Rows), bounds);
                }
                else if (negX)
                {
                    return BoxRange(new Point(0, b.Y), new Point(Columns, a.Y), bounds);
                }
                else if (negY)
                {
                    return BoxRange(new Point(b.X, 0), new Point(a.X, Rows), bounds);
                }
            }

            // Default rectangle between the two wells. Coordinates of -1 are clipped by bounds, so
            // with header selection off a drag inside the row header yields no wells.
            return BoxRange(a, b, bounds);
        }

        public void MouseMove(Point location, RectangleF margin)
        {
            // MouseEnter and MouseLeave fire only when the inside flag changes, not on every move.
            bool inside = margin.Contains(location);

            if (inside && !MouseInside && MouseEnter != null)
            {
                MouseEnter(this, EventArgs.Empty);
            }

            if (!inside && MouseInside && MouseLeave != null)
            {
                MouseLeave(this, EventArgs.Empty);
            }

            MouseInside = inside;

            // MouseMoveAt keeps the last position inside the grid, so the hover area does not
            // follow the pointer out of it.
            if (MouseInside)
            {                
                MouseMoveAt = location;              
            }
        }

        /// <summary>
        /// Scales the pixel linearly between the top-left corner of well (0, 0) and that of the
        /// virtual well (Columns, Rows), which is the grid's bottom-right corner, then truncates.
        /// Example: for a grid from x = 50 to x = 350 with 12 columns, x = 175 maps to 125 / 300 *
        /// 12 = 5, the sixth column. Results are not clamped, so pixels to the right of or below
        /// the grid give Columns, Rows or more.
        /// </summary>
        public Point PixelToWell(Point pixel, RectangleF margin, bool allowNegativeHeaderCoordinates)
        {
            PointF f = pixel;

            PointF topLeftCorner = CellBounds(Point.Empty, margin).Location;
            PointF bottomRightCorner = CellBounds(new Point(Columns, Rows), margin).Location;

            f.X -= topLeftCorner.X;
            f.Y -= topLeftCorner.Y;

            f.X /= (bottomRightCorner.X - topLeftCorner.X);
            f.Y /= (bottomRightCorner.Y - topLeftCorner.Y);

            f.X *= Columns;
            f.Y *= Rows;

            // The cast truncates toward zero, so a pixel just left of or above the grid would
            // still land in column or row 0; this check replaces that result with -1.
            if (allowNegativeHeaderCoordinates)
            {
                if (pixel.X < topLeftCorner.X)
                {
                    f.X = -1;
                }

                if (pixel.Y < topLeftCorner.Y)
                {
                    f.Y = -1;
                }
            }           

            return new Point((int)f.X, (int)f.Y);
        }

        /// <summary>
        /// Yields every point of the inclusive rectangle spanned by a and b, given in either order,
        /// clipped to bounds. The sequence is lazy, so nothing is produced until the caller
        /// iterates it.
        /// </summary>
        static IEnumerable<Point> BoxRange(Point a, Point b, Rectangle bounds)
        {
            Point min = new Point(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y));
            Point max = new Point(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));

            for (int y = Math.Max(bounds.Top, min.Y); y < Math.Min(bounds.Bottom, max.Y + 1); y++)
            {
                for (int x = Math.Max(bounds.Left, min.X); x < Math.Min(bounds.Right, max.X + 1); x++)
                {
                    yield return new Point(x, y);
                }
            }
        }

        /// <summary>
        /// Cells share the space of the margin left after the header band, and the grid is anchored
        /// at the top left. Example: a 400 x 300 margin without headers on a 12 x 8 plate gives
        /// cells of 33.3 x 37.5, which SquareWells turns into 33.3 x 33.3. Wells outside the grid
        /// are accepted and give positions on the extended lattice, which PixelToWell and
        /// BuildSelectionOutline use for grid corners.
        /// </summary>
        public RectangleF CellBounds(Point well, RectangleF margin)
        {
            // The header sizes come from DiscoverExtents and stay zero until it has run.
            float headerHeight = ShowHeaders ? ColumnHeaderTextHeight + 10 : 0;
            float headerWidth = ShowHeaders ? RowHeaderTextWidth + 10 : 0;

            float height = margin.Height - headerHeight;
            float width = margin.Width - headerWidth;

            float cellHeight = height / Rows;
            float cellWidth = width / Columns;

            if (SquareWells && cellHeight > cellWidth)
            {
                cellHeight = cellWidth;
            }

            if (SquareWells && cellWidth > cellHeight)
            {
                cellWidth = cellHeight;
            }

            float y = well.Y * cellHeight + margin.Top + headerHeight;

            return new RectangleF(well.X * cellWidth + margin.Left + headerWidth, y, cellWidth, cellHeight);
        }

        /// <summary>
        /// One unit edge of the selection border, between two grid-corner points. It has no Equals
        /// override, so the HashSet holding these compares them by reference.
        /// </summary>
        class LineSegment
        {
            public Point P1 { get; set; }

            public Point P2 { get; set; }

            public override string ToString()
            {
                return string.Format("({0}, {1})-({2}, {3})", P1.X, P1.Y, P2.X, P2.Y);
            }

            public LineSegment(Point p1, Point p2)
            {
                P1 = p1;
                P2 = p2;    
            }

            public bool HasEndpoint(Point p)
            {
                return p == P1 || p == P2;
            }

            public Point OtherEndpoint(Point p)
            {
                if (p == P1)
                {
                    return P2;
                }

                if (p == P2)
                {
                    return P1;
                }

                // Reached only when p is not an endpoint; BuildSelectionOutline calls this only on
                // segments it found through HasEndpoint.
                throw new InvalidOperationException("Couldn't find first point");
            }
        }

        /// <summary>
        /// Draws a marching-ants outline. The dash offset comes from Today minus Now, a negative
        /// count of milliseconds since midnight divided by 200, so the dashes shift a little on
        /// each repaint. The layers are a white base, dark dashes, a thin white core and finally a
        /// wide translucent white glow on top.
        /// </summary>
        static void DrawCrawl(Graphics g, GraphicsPath p)
        {
            var time = (DateTime.Today - DateTime.Now).TotalMilliseconds;

            using (var whiteBack = new Pen(Brushes.White, 3f))
            {
                g.DrawPath(whiteBack, p);
            }

            using (var darkCrawl = new Pen(Color.FromArgb(64, 64, 64), 3f) { DashStyle = DashStyle.Dash, DashOffset = (float)time / 200 })
            {
                g.DrawPath(darkCrawl, p);
            }

            using (var whiteCrawl = new Pen(Brushes.White, 1f))
            {
                g.DrawPath(whiteCrawl, p);
            }

            using (var whiteGlow = new Pen(Color.FromArgb(80, Color.White), 7f) { LineJoin = LineJoin.Round })
            {
                g.DrawPath(whiteGlow, p);
            }
        }

        /// <summary>
        /// Paints the white plate area, each well's fill, the cell borders, the header labels and
        /// the replicate text, and finally a 2-pixel frame.
        /// </summary>
        private void DrawBackground(Graphics g, RectangleF margin, PlateMapPaintMode mode)
        {
            // The last cell's far edges give the grid's right and bottom. The white area and the
            // frame run from the margin corner, headers included, to that point, rounded to whole
            // pixels.
            RectangleF gridBounds = CellBounds(new Point(Columns - 1, Rows - 1), margin);
            RectangleF exactBounds = Rectangle.Round(RectangleF.FromLTRB(margin.Left, margin.Top, gridBounds.Right, gridBounds.Bottom));

            g.FillRectangle(Brushes.White, exactBounds);

            using (StringFormat center = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            })
            {
                using (Pen backgroundSplit = new Pen(Color.FromArgb(24, Color.Black)))
                {
                    Pen textSplit = Pens.Black;

                    for (int row = 0; row < Rows; row++)
                    {
                        for (int column = 0; column < Columns; column++)
                        {

                            int index = row * Columns + column;
                            GridWellData data = bgs[index];
                            RectangleF cellBounds = CellBounds(new Point(column, row), margin);

                            using (Brush b = new SolidBrush(data.color))
                            {
                                g.FillRectangle(b, cellBounds);
                            }
                            
                            //Handle outlines/split lines
                            bool equalsFround = row - 1 >= 0 && bgs[index - Columns].Equals(data);
                            bool equalsFleft = column - 1 >= 0 && bgs[index - 1].Equals(data);

                            // Only the top and left edges of each cell are drawn. They are faint
                            // when the neighbour above or to the left has equal data and black
                            // otherwise, so replicate groups get black borders. The grid's right
                            // and bottom edges come from the final frame.
                            g.DrawLine(equalsFround ? backgroundSplit : textSplit, cellBounds.Left, cellBounds.Top, cellBounds.Right, cellBounds.Top);
                            g.DrawLine(equalsFleft ? backgroundSplit : textSplit, cellBounds.Left, cellBounds.Top, cellBounds.Left, cellBounds.Bottom);

                            //Headers
                            if (ShowHeaders && row == 0)
                            {
                                //Numeric column header
                                g.DrawLine(textSplit, cellBounds.Left, margin.Top, cellBounds.Left, cellBounds.Top);
                                // Column labels are numbers starting at 1, centred in the band
                                // above row 0.
                                g.DrawString((column + 1).ToString(), Font, Brushes.Black, new RectangleF(cellBounds.Left, margin.Top, cellBounds.Width, cellBounds.Top - margin.Top), center);
                            }

                            if (ShowHeaders && column == 0)
                            {
                                //Alphabetical row header                    
                                g.DrawLine(textSplit, margin.Left, cellBounds.Top, cellBounds.Left, cellBounds.Top);
                                g.DrawString(((char)('A' + row)).ToString(), Font, Brushes.Black, new RectangleF(margin.Left, cellBounds.Top, cellBounds.Left - margin.Left, cellBounds.Height), center);
                            }

                            if (ShowHeaders && !HideAllSelector && column == 0 && row == 0 && mode == PlateMapPaintMode.Edit)
                            {
                                //"All" selector
                                //Only show "All" selector in editing mode
                                g.DrawString("All", Font, Brushes.Black, new RectangleF(margin.Left, margin.Top, cellBounds.Left - margin.Left, cellBounds.Top - margin.Top), center);
                            }

                        }
                    }

                }

                // Replicate text is drawn only when the margin is larger than 250 x 166 pixels;
                // smaller views show only cells and headers.
                if (margin.Width > 250 && margin.Height > 166)
                {
                    bool printed = false;

                    //Handle overlays
                    foreach (ReplicateBounds rep in reps)
                    {
                        // The text goes into the group's largest fully covered rectangle, in well
                        // coordinates, so irregularly shaped groups still get an area inside their
                        // own wells; Right - 1 and Bottom - 1 are that rectangle's last column and
                        // row.
                        Rectangle actual = ReplicateBounds.FindLargestContiguousRectangle(rep.InvolvedPoints, new Rectangle(0, 0, Columns, Rows));

                        RectangleF topLeft = CellBounds(new Point(actual.Left, actual.Top), margin);
                        RectangleF bottomRight = CellBounds(new Point(actual.Right - 1, actual.Bottom - 1), margin);

                        RectangleF txt = RectangleF.FromLTRB(topLeft.Left, topLeft.Top, bottomRight.Right, bottomRight.Bottom);

                        txt.Inflate(-2, -2);

                        // The first point's entry supplies the replicate text and the colour for
                        // the whole group.
                        int first = rep.InvolvedPoints.First().Y * Columns + rep.InvolvedPoints.First().X;

                        var currentReplicate = bgs[first].replicate;

                        if(currentReplicate != null)
                        {
                            var repStr = currentReplicate.GetSizeAdjustedReplicateDescription(
                                            g, txt, Font, center);

                            // Records whether any group produced text, which decides whether the
                            // status message below is needed.
                            printed |= !string.IsNullOrEmpty(repStr);

                            using (Brush textColor = new SolidBrush(bgs[first].color.ForegroundTextColor()))
                            {                                
                                g.DrawString(repStr, Font, textColor, txt, center);
                            }
                        }                        
                    }

                    // When no replicate text was printed and HideAllSelector is set, one status
                    // message fills the plate area. An invalid map is checked first, then an empty
                    // map, and otherwise the message says no replicate was specified.
                    if (!printed && HideAllSelector)
                    {
                        string txt = "";
                        if (IsInvalidPlateMap)
                        {
                            txt = "Plate Map File Missing or Invalid";
                        }
                        else if (IsEmptyPlateMap)
                        {
                            txt = "No Plate Map Specified";
                        }
                        else
                        {
                            txt = "No Replicate Specified";
                        }

                        g.DrawString(txt, 
                            new Font("Arial", 14.0f, FontStyle.Bold | FontStyle.Italic), 
                            Brushes.Black, exactBounds, center);
                    }
                }    
            }

            using (Pen outline = new Pen(Color.Black, 2f))
            {
                g.DrawRectangle(outline, Rectangle.Round(exactBounds));
            }
        }

        GraphicsPath CachedSelectionOutline = new GraphicsPath();

        /// <summary>
        /// Returns early for an empty margin. In Edit mode a bitmap the size of the margin is kept;
        /// it is rebuilt when it is missing (after SetWellData or a font change) or when the size
        /// changes, drawn at a local origin and then blitted to margin.Location. Other modes redraw
        /// the background every time and skip the hover and selection drawing.
        /// </summary>
        public void Paint(Graphics g, RectangleF margin, PlateMapPaintMode mode)
        {
            if (margin.Width <= 0 || margin.Height <= 0) 
            {
                return;
            }

            bool canCacheBackground = false;

            // Has to come before DrawBackground and MouseHoverArea, because both lay out cells
            // through CellBounds.
            DiscoverExtents(g);
            if (mode == PlateMapPaintMode.Edit)
            {
                //Only background can be cached
                canCacheBackground = true;
                if (Background == null || Background.Size != margin.Size.ToSize())
                {
                    if (Background != null)
                    {
                        Background.Dispose();
                    }

                    Background = new Bitmap(margin.Size.ToSize().Width, margin.Size.ToSize().Height);

                    // The outline path is in margin pixels, so a new size also requires rebuilding
                    // it.
                    DirtySelectionOutlineCache = true;

                    using (Graphics newG = Graphics.FromImage(Background))
                    {
                        RectangleF updated = margin;
                        // The bitmap's own origin is (0, 0), so the layout uses a copy of the
                        // margin moved there.
                        updated.Location = Point.Empty;
                        DrawBackground(newG, updated, mode);
                    }                                  
                }
            }    

            if (canCacheBackground)
            {
                g.DrawImage(Background, margin.Location);
            }
            else
            {
                DrawBackground(g, margin, mode);
            }
      

            if (mode == PlateMapPaintMode.Edit)
            {
                if (ControlActivated && MouseInside)
                {
                    foreach (Point p in MouseHoverArea(MouseMoveAt, margin))
                    {
                        int index = p.Y * Columns + p.X;
                        RectangleF cellBounds = CellBounds(p, margin);
                        cellBounds.Inflate(-1, -1);

                        // Wells under an active press get alpha 96 + 64 = 160 instead of 96.
                        int brightness = MouseIsDown ? 64 : 0;

                        // The tint comes from each well's colour through ForegroundTextColor, the
                        // same helper that colours the replicate text.
                        using (Brush outline = new SolidBrush(Color.FromArgb(96 + brightness, bgs[index].color.ForegroundTextColor())))
                        {
                            g.FillRectangle(outline, cellBounds);
                        }
                    }
                }

                // Rebuilt only after SelectionChanged or a background rebuild; otherwise the
                // cached path is drawn again.
                if (DirtySelectionOutlineCache)
                {               
                    CachedSelectionOutline.Dispose();

                    CachedSelectionOutline = BuildSelectionOutline(SelectedWells, margin);

                    DirtySelectionOutlineCache = false;
                }

                DrawCrawl(g, CachedSelectionOutline);
            }
        }

        /// <summary>
        /// Collects each selected well's sides that border an unselected well or the grid edge, as
        /// segments between corner points (X, Y) and (X + 1, Y + 1). It then chains segments that
        /// share endpoints into closed figures, mapped to pixels with CellBounds. Example: a single
        /// selected well (2, 1) yields its four sides, which chain into one square. An empty set
        /// gives an empty path.
        /// </summary>
        private GraphicsPath BuildSelectionOutline(HashSet<Point> wells, RectangleF margin)
        {
            HashSet<LineSegment> lines = new HashSet<LineSegment>();

            foreach (Point t in wells)
            {
                // A side shared with another selected well is skipped, so each border edge is
                // added only once.
                if (t.X == 0 || !wells.Contains(new Point(t.X - 1, t.Y)))
                {
                    lines.Add(new LineSegment(new Point(t.X, t.Y), new Point(t.X, t.Y + 1)));
                }

                if (t.X == Columns - 1 || !wells.Contains(new Point(t.X + 1, t.Y)))
                {
                    lines.Add(new LineSegment(new Point(t.X + 1, t.Y), new Point(t.X + 1, t.Y + 1)));
                }

                if (t.Y == 0 || !wells.Contains(new Point(t.X, t.Y - 1)))
                {
                    lines.Add(new LineSegment(new Point(t.X, t.Y), new Point(t.X + 1, t.Y)));
                }

                if (t.Y == Rows - 1 || !wells.Contains(new Point(t.X, t.Y + 1)))
                {
                    lines.Add(new LineSegment(new Point(t.X, t.Y + 1), new Point(t.X + 1, t.Y + 1)));
                }
            }

            GraphicsPath result = new GraphicsPath();

            //Wind up the outline
            Action<Point, Point> getThere = (Point p1, Point p2) =>
            {
                result.AddLine(CellBounds(p1, margin).Location, CellBounds(p2, margin).Location);
            };

            while (lines.Count > 0)
            {
                // The walk starts at P2 of any remaining segment. That segment touches the point
                // itself, so it is consumed first, and the walk continues around the loop until no
                // segment touches the current end.
                Point next = lines.First().P2;

                // Searches the remaining segments in order; when several touch the point, the
                // first one found is taken.
                Func<Point, LineSegment> findAdjacent = (Point e) => lines.Where(adj => adj.HasEndpoint(e)).FirstOrDefault();

                LineSegment l = findAdjacent(next);

                while (l != null)
                {
                    Point other = l.OtherEndpoint(next);

                    lines.Remove(l);

                    getThere(next, other);
                                        
                    next = other;

                    l = findAdjacent(next);                    
                }

                // Each finished chain becomes its own closed figure, so separate selected regions
                // get separate outlines.
                result.CloseFigure();
            }

            return result;
        }
    }
}
