/*
 * Lays out and paints a grid of small time-series traces, one per well, with the data array read
 * in row-major order (index r * Columns + c). The constructor scans every trace to find the value
 * and time extents, and CurrentExtents can later replace them. Paint first measures header text
 * through DiscoverTextExtents, which CellBounds needs for its header strips. In screen mode it
 * renders into a cached bitmap and reuses it until the size, log mode, colours, line style, marker
 * multiplier, extents or font change; print mode draws straight onto the target. CellBounds maps a
 * well position and outer rectangle to the cell that every drawing step uses.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

using Solletra.Drawing;
using Solletra.SystemNamespaceExtensions;

namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
	public class MiniTraceGrid
	{
		public int Columns { get; private set; }
		public int Rows { get; private set; }
		public bool ShowHeaders { get; set; }
		public bool ShowTimeScale { get; set; }
		public bool SquareWells { get; set; }
		public float MarkerSizeMultiplier { get; set; }

		/// <summary> Overridden extents to be used for these values. </summary>
		public GraphExtents CurrentExtents
		{
			// Builds a new GraphExtents from the current fields on each read, so changing the
			// returned value does not change the grid.
			get { return new GraphExtents(MinValue, MaxValue, MinTime, MaxTime); }
			set
			{
				MinValue = value.MinValue;
				MaxValue = value.MaxValue;
				MinTime = value.MinTime;
				MaxTime = value.MaxTime;

				// ExtentsChanged makes the next screen Paint redraw the cached bitmap, and the
				// text extents are measured again because the axis label widths depend on MinValue
				// and MaxValue.
				ExtentsChanged = true;
				DiscoveredTextExtents = false;
			}
		}


		/// <summary>
		/// While true, DiscoverTextExtents returns at once and the stored header sizes are used;
		/// the CurrentExtents and Font setters clear it.
		/// </summary>
		private bool DiscoveredTextExtents = false;
		private float ColumnHeaderTextHeight { get; set; }
		private float RowHeaderTextWidth { get; set; }
		private float AxisScaleTextWidth { get; set; }
		private Bitmap Background { get; set; }
		private bool BackgroundUsesLogY { get; set; }
		private bool BackgroundIsLineGraph { get; set; }
		private Color BackgroundDefaultColor { get; set; }
		private bool BackgroundForcedDefaultColor { get; set; }
		/// <summary>
		/// Copy of MarkerSizeMultiplier taken when the cached bitmap was drawn; Paint compares the
		/// two to decide whether to redraw.
		/// </summary>
		private float BackgroundMarkerSizeMuliplier { get; set; }
		private bool ExtentsChanged { get; set; }
		private Font _font;
		public Font Font
		{
			get { return _font; }
			set
			{
				// A null font is ignored and the previous font stays in use.
				if (value == null)
					return;

				DiscoveredTextExtents = false;
				// The cached bitmap was drawn with the old font, so it is disposed and cleared,
				// and the next screen Paint draws a new one.
				if (Background != null)
					Background.Dispose();
				Background = null;
				_font = value;
			}
		}

		MiniTraceData[] Data;
		/// <summary>
		/// Largest Values count over all wells; it sets line width and, when it equals 1, centres
		/// points horizontally.
		/// </summary>
		int MostPoints = 0;
		double MinValue, MaxValue;
		DateTime MinTime, MaxTime;
		public GraphExtents OriginalExtents {get; private set;}

		public MiniTraceGrid(int columns, int rows, MiniTraceData[] data)
		{
			Columns = columns;
			Rows = rows;
			Font = SystemFonts.DialogFont;
			MarkerSizeMultiplier = 1f;

			// Each cell needs exactly one entry, e.g. 12 columns by 8 rows needs 96 traces, or
			// this throws.
			if (data.Length != rows * columns)
				throw new InvalidOperationException("Incorrect number of trace elements.");
			Data = data;

			// Seeded with opposite extremes so the first real value replaces each bound.
			double minValue = Double.MaxValue;
			double maxValue = Double.MinValue;
			DateTime minTime = DateTime.MaxValue;
			DateTime maxTime = DateTime.MinValue;
			foreach (MiniTraceData data_i in Data)
			{
				if (data_i.Values != null)
				{
					MostPoints = Math.Max(MostPoints, data_i.Values.Count);
					foreach (KeyValuePair<DateTime, double> kvp in data_i.Values)
					{
						if (kvp.Key < minTime) minTime = kvp.Key;
						if (kvp.Key > maxTime) maxTime = kvp.Key;
						
						// NaN values are left out of the value range, but their timestamps still
						// widen the time range.
						if(!double.IsNaN(kvp.Value))
						{
							minValue = Math.Min(minValue, kvp.Value);
							maxValue = Math.Max(maxValue, kvp.Value);
						}
					}
				}
			}
			// When no non-NaN value was found the range defaults to 0..1. If there are no points
			// at all, MinTime stays at DateTime.MaxValue and MaxTime at DateTime.MinValue.
			if (minValue == Double.MaxValue && maxValue == Double.MinValue)
			{
				minValue = 0; maxValue = 1;
			}
			//If our range is comfortably away from zero, set the min value to 0.
			//(Don't snap to zero unless our range is between 0 and our range)
			if ((maxValue - minValue) / 4 > minValue && minValue > 0)
				minValue = 0;
			// Recorded after the zero snap: for values 10..100, (100-10)/4 = 22.5 > 10, so min
			// becomes 0; for 50..100, 12.5 < 50, so 50 is kept.
			OriginalExtents = new GraphExtents(minValue, maxValue, minTime, maxTime);
			MinValue = minValue;
			MaxValue = maxValue;
			MinTime = minTime;
			MaxTime = maxTime;
		}
		
		/// <summary>
		/// Measures the tallest column number and the widest row label or axis label with the
		/// current font, and caches the results until the flag is cleared.
		/// </summary>
		private void DiscoverTextExtents( Graphics g )
		{
			if (DiscoveredTextExtents)
				return;

			ColumnHeaderTextHeight = 0;
			for (int i = 0; i < Columns; i++)
			{
				SizeF size = g.MeasureString((i + 1).ToString(), Font);
				if (size.Height > ColumnHeaderTextHeight)
					ColumnHeaderTextHeight = size.Height;
			}

			RowHeaderTextWidth = 0;
			// Starting at -1 adds "All" to the width measurement along with the row letters A, B,
			// C and so on.
			for (int i = -1; i < Rows; i++)
			{
				SizeF size = g.MeasureString((i == -1) ? "All" : ((char)('A' + i)).ToString(), Font);
				if (size.Width > RowHeaderTextWidth)
					RowHeaderTextWidth = size.Width;
			}
			
			AxisScaleTextWidth = 0;
			// The wider of the min and max labels, each with 2 digits, competes with the row
			// letters in CellBounds to set the left header width.
			AxisScaleTextWidth = Math.Max( AxisScaleTextWidth, g.MeasureString( MinValue.ToReadableString(2), Font ).Width );
			AxisScaleTextWidth = Math.Max( AxisScaleTextWidth, g.MeasureString( MaxValue.ToReadableString(2), Font ).Width );

			DiscoveredTextExtents = true;
		}

		private float HeaderHeight
		{
			// Text height plus 5 pixels above and below, e.g. 14 + 10 = 24.
			get { return ColumnHeaderTextHeight + 2 * HeaderPadding; }
		}

		const float HeaderPadding = 5f;
		/// <summary>
		/// Subtracts the header and footer strips and one pixel, then divides by the rows and
		/// columns. Example: margin 400x300, header width 30, header height 24, no time scale:
		/// height = (300-24-1)/8 = 34.375, width = (400-30-1)/12 = 30.75. The header sizes read 0
		/// until DiscoverTextExtents has run.
		/// </summary>
		public RectangleF CellBounds(Point well, RectangleF margin)
		{
			float headerHeight = ShowHeaders ? HeaderHeight : 0;
			float headerWidth = ShowHeaders ? Math.Max(AxisScaleTextWidth, RowHeaderTextWidth) + HeaderPadding * 2 : 0;
			float footerHeight = ShowTimeScale ? HeaderHeight : 0;
			float maxY = margin.Height - headerHeight - footerHeight - 1;
			float maxX = margin.Width - headerWidth - 1;
			float height = maxY / Rows;
			float width = maxX / Columns;
			// Square wells shrink the larger side to the smaller, so the grid may not fill the
			// whole margin.
			if (SquareWells && height > width)
				height = width;
			if (SquareWells && width > height)
				width = height;
			float row = well.Y * height + margin.Top + headerHeight;
			return new RectangleF(well.X * width + margin.Left + headerWidth, row, width, height);
		}

		// Adjusts the height of the supplied rectangle to be smaller, and move it down.
		void AdjustRectHeight( Graphics g, ref RectangleF rect, float heightAdjustment)
		{
			// The top moves down and the height shrinks by the same amount, so the bottom edge
			// stays put.
			rect.Y += heightAdjustment;
			rect.Height -= heightAdjustment;
		}

		public enum MiniTracePaintMode { Screen, Print }

		private void DrawBackground(Graphics g, RectangleF margin, MiniTracePaintMode mode, bool logY, Color defaultColor, 
			bool forceDefaultColor, bool isLineGraph)
		{
			double hue, saturation, value;
			// When any well has a corner value and the labels fit, each cell reserves a band of
			// label height at its top.
			bool hasADataValue = Data.Where(p => p.UpperLeftValue != null || p.UpperRightValue != null).Any();

			RectangleF bounds = CellBounds(Point.Empty, margin);
			// PaintedArea also makes sure the text extents have been measured before the layout is
			// used.
			Rectangle paintedRect = PaintedArea(margin, g);
			g.FillRectangle(Brushes.White, paintedRect);

			SmoothingMode sOld = g.SmoothingMode;
			using (Font f = ScaleFont(bounds, 0.15f, Font))
			using(var stringFormat =  new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
			using(var pen = new Pen(Color.Black))
			using(var axisPen = new Pen( Color.FromArgb(231, 231, 231)))
			using(var innerDataLabelBrush = new SolidBrush(Color.FromArgb(95,95,95)))
			{
				// Corner labels are drawn only if a sample number is narrower than the cell width
				// / 2.3, which leaves room for a left and a right label.
				SizeF valueSize = g.MeasureString("0,000", f);
				bool drawInnerDataLabels = valueSize.Width < bounds.Width / 2.3f;

				Pen minorDot = Pens.Black;
				pen.LineJoin = LineJoin.Round;
				pen.StartCap = LineCap.Round;
				pen.EndCap = LineCap.Round;
				
				double minY = MinValue;
				double maxY = MaxValue;

				if (logY)
				{
					// In log mode, non-positive extents map to 0 instead of failing in Log10.
					minY = minY > 0 ? Math.Log10(minY) : 0;
					maxY = maxY > 0 ? Math.Log10(maxY) : 0;
				}

				TimeSpan xscale = MaxTime - MinTime;
				// A zero or negative time span becomes one tick, so the x scaling below never
				// divides by zero.
				if (xscale.Ticks <= 0)
					xscale = TimeSpan.FromTicks(1);
				// Negative (min minus max), so larger values go up on screen. Example: minY 0,
				// maxY 10, cell height 100, margin 6.67: y 0 lands at top+93.33 and y 10 at
				// top+6.67. Equal extents use 1.
				float heightScale = (minY - maxY) == 0 ? 1f : (float)(minY - maxY);
				for (int r = 0; r < Rows; r++)
				{
					RectangleF firstRectInRow = CellBounds(new Point(0, r), margin);
					RectangleF lastRectInRow = CellBounds(new Point(Columns - 1, r), margin);
					RectangleF rowBounds = RectangleF.FromLTRB(firstRectInRow.Left, firstRectInRow.Top,
						lastRectInRow.Right, lastRectInRow.Bottom);
					// The inset is 1/15 of the row height and is used on all sides of each cell.
					float DataMargin = rowBounds.Height / 15;
					
					// A lot of the code that uses bounds doesn't support the idea of this inset a bit, but our text needs to be this bit smaller than our cells.
					if (hasADataValue && drawInnerDataLabels)
                        AdjustRectHeight( g, ref rowBounds, valueSize.Height);
                    
					// Draw the axes for each row
                    Action< double> drawAxisLine = axisY =>
						{
							if (logY)
								axisY = (axisY > 0) ? Math.Log10(axisY) : 0;
							// Same mapping as the trace points, so the axis lines line up with the
							// plotted values.
							float drawAxisY = (float)((rowBounds.Height - 2 * DataMargin) / heightScale * (axisY - minY) + rowBounds.Y - DataMargin + rowBounds.Height);

						g.DrawLine(axisPen, (int)rowBounds.X, (int)drawAxisY, (int)(rowBounds.X + rowBounds.Width), (int)drawAxisY);
						};

					if (logY)
					{
						// Candidate lines are 1, 2, …, 9, 10, 20, … and drawAxisLine takes the log
						// of each before placing it.
						for (float power = 1; power < maxY; power *= 10)
						{
							if (minY < power && maxY > power)
								drawAxisLine(power);
							for (float marker = 2 * power; marker < 10 * power; marker += power)
							{
								if (minY < marker && maxY > marker)
									drawAxisLine(marker);
							}
						}
					}
					else
					{
						// Linear mode draws lines only at the lower and upper extents.
						drawAxisLine(minY);
						drawAxisLine(maxY);
					}
					for (int c = 0; c < Columns; c++)
					{
						// Row-major index, the same order the constructor's length check assumes.
						int traceIndex = r * Columns + c;
						MiniTraceData data = Data[traceIndex];

						hue = saturation = value = 0;
						ColorUtils.ColorToHSV(forceDefaultColor ? defaultColor : (data.Color ?? defaultColor), out hue, out saturation, out value);
						// Darkened copy of the trace colour: saturation minus 0.4 and value minus
						// 0.8, both clamped at 0. It is used for connecting lines and marker
						// halos.
						pen.Color = ColorUtils.ColorFromHSV(hue, Math.Max(0, saturation - .4), Math.Max(0, value - .8));
						RectangleF rect = CellBounds(new Point(c, r), margin);
						// A null data.Values, which the constructor allows, is drawn as an empty
						// trace.
						PointF[] points = new PointF[data.Values == null ? 0 : data.Values.Count];
						int pointsIndex = 0;
						foreach (KeyValuePair<DateTime, double> kvp in data.Values ?? Enumerable.Empty<KeyValuePair<DateTime, double>>())
						{
							TimeSpan x = kvp.Key - MinTime;
							double y = kvp.Value;
							if (logY)
								y = y > 0 ? Math.Log10(y) : 0;
							// With labels shown, points are placed in the cell shortened by the
							// label band, the same way as the row's axis lines.
							if (hasADataValue && drawInnerDataLabels)
							{
								RectangleF adjustedRect = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height);
								AdjustRectHeight(g, ref adjustedRect, valueSize.Height);
								points[pointsIndex++] = new PointF(
									(float)((adjustedRect.Width - 2 * DataMargin) / xscale.TotalMinutes * x.TotalMinutes + adjustedRect.X + DataMargin),
									(float)((adjustedRect.Height - 2 * DataMargin) / heightScale * (y - minY) + adjustedRect.Y - DataMargin + adjustedRect.Height));
								// If our graph only has a single data point, draw it in the center of the cell
								if (MostPoints == 1)
									points[pointsIndex - 1].X = adjustedRect.X + adjustedRect.Width / 2;
							}
							else
							{
								points[pointsIndex++] = new PointF(
                                    (float)((rect.Width - 2 * DataMargin) / xscale.TotalMinutes * x.TotalMinutes + rect.X + DataMargin),
                                    (float)((rect.Height - 2 * DataMargin) / heightScale * (y - minY) + rect.Y - DataMargin + rect.Height));
									// If our graph only has a single data point, draw it in the center of the cell
								if (MostPoints == 1)
									points[pointsIndex - 1].X = rect.X + rect.Width / 2;
							}
						}
						// Line width grows with cell width, e.g. a 60 px cell with 10 points gives
						// max(2.75, 60/30) = 2.75, and a 300 px cell gives 10.
						float linePixels = Math.Max(2.75f, rect.Width / Math.Max(30f, MostPoints));
						float markerSize = linePixels * MarkerSizeMultiplier;
						// Halo half-size is the larger of marker + 0.5 and marker x 1.2, e.g. 10
						// gives max(10.5, 12) = 12.
						float markerDiameter = Math.Max(linePixels * MarkerSizeMultiplier + .5f, linePixels * MarkerSizeMultiplier * (1.2f));
						pen.Width = Math.Max(1.25f, linePixels / 2.5f);
						// Clipping keeps lines and markers inside their own cell.
						g.SetClip(rect);
						g.SmoothingMode = SmoothingMode.AntiAlias;

						// Line graphs draw in the trace colour; marker graphs keep the darkened
						// pen for their connecting lines.
						if (isLineGraph)
							pen.Color = forceDefaultColor ? defaultColor : (data.Color ?? defaultColor);
						// DrawLines needs at least two points, so single-point traces show only
						// markers.
						if (points.Length > 1)
							g.DrawLines(pen, points);

						if (!isLineGraph)
						{
						
						// All opaque halos go down first, so a later marker is never covered by a
						// neighbour's first halo.
						foreach (PointF p in points)
						{
							using (Brush b = new SolidBrush(pen.Color))
							{
								g.FillEllipse(b, p.X - markerDiameter, p.Y - markerDiameter, 2 * markerDiameter, 2 * markerDiameter);
							}
						}
						// Alpha 64 on the dark pen colour for the second halo; pen.Color is set
						// again for the next cell.
						pen.Color = Color.FromArgb(64, pen.Color);
						foreach (PointF p in points)
						{
							using (Brush b = new SolidBrush(pen.Color))
							{
								g.FillEllipse(b, p.X - markerDiameter, p.Y - markerDiameter, 2 * markerDiameter, 2 * markerDiameter);
							}
							using (Brush b = new SolidBrush((forceDefaultColor) ? defaultColor : (data.Color ?? defaultColor)))
							{
								g.FillEllipse(b, new RectangleF(p.X - markerSize, p.Y - markerSize, 2 * markerSize, 2 * markerSize));
							}
						}
						}
						// Smoothing and clipping are reset before the labels and headers, which
						// fall outside the cell.
						g.SmoothingMode = SmoothingMode.Default;
						g.ResetClip();
						if (data.UpperLeftValue != null && drawInnerDataLabels )
						{
							// Left label at the cell's top-left corner, formatted with 3 digits.
							String drawValue = data.UpperLeftValue.Value.ToReadableString(3);
							SizeF measured = g.MeasureString(drawValue, f);
							RectangleF drawRect = new RectangleF(rect.Left, rect.Top, measured.Width, measured.Height);
							g.DrawString(drawValue, f, innerDataLabelBrush, drawRect);
						}
						if (data.UpperRightValue != null && drawInnerDataLabels)
						{
							// A NaN right value draws an empty string.
							String drawValue = Double.IsNaN(data.UpperRightValue.Value) ? "" : data.UpperRightValue.Value.ToReadableString(3);
							SizeF measured = g.MeasureString(drawValue, f);
							// Right-aligned by moving the label left by its measured width.
							RectangleF drawRect = new RectangleF(rect.Left + rect.Width - measured.Width, rect.Top, measured.Width, measured.Height);
							g.DrawString(drawValue, f, innerDataLabelBrush, drawRect);
						}
						
						//Headers
						if (ShowHeaders && r == 0)
							g.DrawString((c + 1).ToString(), Font, Brushes.Black, new RectangleF(rect.Left, margin.Top, rect.Width, rect.Top - margin.Top), stringFormat);
						// Column numbers go above row 0. Row letters go in the strip left of
						// column 0, inset like the cells.
						if (ShowHeaders && c == 0)
						{
							RectangleF textRect = new RectangleF(margin.Left, rect.Top, rect.Left - margin.Left, rect.Height);
							if (hasADataValue && drawInnerDataLabels)
								AdjustRectHeight(g, ref textRect, valueSize.Height);

							string rowString =((char)('A' + r)).ToString();
							SizeF rowSize = g.MeasureString(rowString, this.Font);
							g.DrawString(rowString, this.Font, Brushes.Black, textRect, stringFormat);
							// Min and max labels are added only if the strip is taller than 2.3
							// letter heights. The shared StringFormat's alignment is changed and
							// then put back.
							if (rowSize.Height * 2.3 < textRect.Height)
							{
								StringAlignment al = stringFormat.LineAlignment;
								stringFormat.LineAlignment = StringAlignment.Far;
								g.DrawString(MinValue.ToReadableString(2), Font, innerDataLabelBrush, textRect, stringFormat);
								stringFormat.LineAlignment = StringAlignment.Near;
								g.DrawString (MaxValue.ToReadableString(2), Font, innerDataLabelBrush, textRect, stringFormat);
								stringFormat.LineAlignment = al;
							}
						}
						// The total time span is written under the last row, right-aligned, only
						// when it fits and the span is positive.
						if (ShowTimeScale && r == Rows - 1 && MaxTime > MinTime)
						{
							RectangleF textRect = new RectangleF(rect.Left, rect.Bottom, rect.Width, margin.Bottom - rect.Bottom);
							string textString = (MaxTime - MinTime).ToShortFriendlyString();
							if (g.MeasureString(textString, Font).Width < textRect.Width)
							{
								StringAlignment al = stringFormat.Alignment;
								stringFormat.Alignment = StringAlignment.Far;
								g.DrawString(textString, Font, innerDataLabelBrush, textRect, stringFormat);
								stringFormat.Alignment = al;
							}
						}
					}
				}
				//Draw Grid Lines
				for (int r = 0; r < Rows; r++)
				{
					// A horizontal line at each row's top from the left margin, plus a bottom line
					// under the last row when there is a time footer.
					RectangleF rect = CellBounds(new Point(Columns - 1, r), margin);
					g.DrawLine(minorDot, margin.Left, rect.Top, rect.Right, rect.Top);
					if (ShowTimeScale && r == Rows - 1)
						g.DrawLine(minorDot, margin.Left, rect.Bottom, rect.Right, rect.Bottom);
				}
				for (int c = 0; c < Columns; c++)
				{
					RectangleF rect = CellBounds(new Point(c, Rows - 1), margin);
					if (ShowTimeScale)
						rect.Height += HeaderHeight;
					g.DrawLine(minorDot, rect.Left, margin.Top, rect.Left, rect.Bottom);
				}
			}
			g.SmoothingMode = sOld;
			// The outline matches the area filled white at the start.
			g.DrawRectangle(Pens.Black, paintedRect);
		}

		private Font ScaleFont(RectangleF cellRect, float scaleFactor, Font font)
		{
			// Pixel size is the given fraction of cell height, at least 8, e.g. 0.15 x 80 = 12.
			float size = Math.Max(cellRect.Height * scaleFactor, 8);
			return new Font(font.FontFamily, size, GraphicsUnit.Pixel);
		}

		/// <summary>
		/// Spans from the margin's top-left to the bottom-right of the last cell plus any footer,
		/// rounded to whole pixels.
		/// </summary>
		public Rectangle PaintedArea(RectangleF margin, Graphics g)
		{
			DiscoverTextExtents(g);
			RectangleF lastRect = CellBounds(new Point(Columns - 1, Rows - 1), margin);
			if (ShowTimeScale)
				lastRect.Height += HeaderHeight;
			RectangleF bounds = RectangleF.FromLTRB(margin.Left, margin.Top, lastRect.Right, lastRect.Bottom);
			return Rectangle.Round(bounds);
		}

		public void Paint(Graphics g, RectangleF margin, MiniTracePaintMode mode, bool logY, Color defaultColor, bool forceDefaultColor, bool isLineGraph)
		{
			// Margins under 2 pixels in either direction draw nothing.
			if (margin.Width < 2 || margin.Height < 2)
				return;

			bool firstPaint = false;
			DiscoverTextExtents(g);
			// Screen painting reuses a cached bitmap until the size, log mode, line style, colours,
			// marker multiplier or extents change. Print mode always draws directly.
			if (mode == MiniTracePaintMode.Screen)
			{
				firstPaint = true;
				// The isLineGraph setting is part of the cache check, so switching it alone
				// redraws the image.
				if (Background == null
					|| (Background.Size != margin.Size.ToSize())
					|| BackgroundUsesLogY != logY
					|| BackgroundIsLineGraph != isLineGraph
					|| BackgroundForcedDefaultColor != forceDefaultColor
					|| BackgroundDefaultColor != defaultColor
					|| BackgroundMarkerSizeMuliplier != MarkerSizeMultiplier
					|| ExtentsChanged)
				{
					if (Background != null)
						Background.Dispose();
					// The bitmap matches the margin size. The drawing origin is moved to 0,0 for
					// the bitmap, which is then drawn at margin.Location.
					Background = new Bitmap(margin.Size.ToSize().Width, margin.Size.ToSize().Height);
					using (Graphics icons = Graphics.FromImage(Background))
					{
						RectangleF drawMargins = margin;
						drawMargins.Location = Point.Empty;
						DrawBackground(icons, drawMargins, mode, logY, defaultColor, forceDefaultColor, isLineGraph);
					}
					// The settings used are stored so the next call can see whether they changed.
					BackgroundUsesLogY = logY;
					BackgroundIsLineGraph = isLineGraph;
					BackgroundDefaultColor = defaultColor;
					BackgroundForcedDefaultColor = forceDefaultColor;
					BackgroundMarkerSizeMuliplier = MarkerSizeMultiplier;
					ExtentsChanged = false;
					
				}
			}
			// Set on every screen-mode call: the bitmap is drawn and direct drawing is skipped.
			if (firstPaint)
			{
				g.DrawImage(Background, margin.Location);
				return;
			}
			DrawBackground(g, margin, mode, logY, defaultColor, forceDefaultColor, isLineGraph);
		}

	}
}
