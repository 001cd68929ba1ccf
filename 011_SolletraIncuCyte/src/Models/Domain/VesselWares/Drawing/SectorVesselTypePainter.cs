/*
 * Draws sector-based vessels with GDI+ from an IVesselGeometryProvider: the vessel body and inner
 * area, the swell grid, single swells, whole-area selections and scan pattern sites. It also maps
 * a point back to a swell. Most drawing methods save the Graphics clip, clip to the inner vertices
 * so nothing spills outside the well outline, draw, and then restore the saved clip. In a packed
 * view the body and inner area use the deep-view background colour and no grid is drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using Solletra.IncuCyte.Models.Domain.Scans.Rules;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Drawing.Drawing2D;

namespace Solletra.IncuCyte.Models.Domain.VesselWares.Drawing
{
  /// <summary>
  /// Drawing methods for sector-based vessels. Specific vessel drawers just subclass this provider and call its drawing methods with the appropriate parameters
  /// </summary>
  public class SectorVesselTypePainter : VesselTypePainter
  {
    public SectorVesselTypePainter()
    {

    }

    /// <summary>
    /// Finds the swell by scanning every cell. The outer counter runs across SizeInSwells.Width and
    /// places cells along X, and the inner counter runs across Height along Y. The first rectangle
    /// that contains the point yields a Swell built with the Y index first and the X index second.
    /// Points in the gaps between cells or outside the grid return null.
    /// </summary>
    public override Swell PointFToSwell(PointF p, IVesselGeometryProvider geometryProvider)
    {
      int sectorRow = 0;
      for (sectorRow = 0; sectorRow < geometryProvider.SizeInSwells.Width; sectorRow++)
      {
        int sectorColumn = 0;
        for (sectorColumn = 0; sectorColumn < geometryProvider.SizeInSwells.Height; sectorColumn++)
        {
          PointF p1 = new PointF(geometryProvider.Offset.X + sectorRow * (geometryProvider.SwellSize.Width + geometryProvider.SwellSeparation.Width), geometryProvider.Offset.Y + sectorColumn * (geometryProvider.SwellSize.Height + geometryProvider.SwellSeparation.Height));
          RectangleF thisShapeRect = new RectangleF(p1, new SizeF(geometryProvider.SwellSize.Width, geometryProvider.SwellSize.Height));

          if (thisShapeRect.Contains(p))
            return new Swell(sectorColumn, sectorRow);
        }
      }

      return null;
    }

    public override void Draw(Graphics graphics, Color vesselColor, Color outlineColor, Color labelColor, IVesselGeometryProvider geometryProvider)
    {
      /// There are essentially two cases: 
      ///   1. a non-packed ready mode, where the oringal wells of the vessel are dsplayed 
      ///   2. the deep view "packed mode", where all the swells are package into one isolated, deep volume area without the surrounding "container" vessel drawn
      Brush brush = null;
      try
      {
        // The outer polygon becomes a clip path: the first point starts the figure and every later
        // point is a straight line segment. The texture is then stretched over Bounds.
        if (VesselFillType == VesselTypeFillType.Texture && VesselTextureBitmap != null)
        {
          PointF[] verts = geometryProvider.OuterVertices.ToArray();
          //derive point types
          List<byte> pointTypes = new List<byte> { (byte)PathPointType.Start };
          for (int i = 1; i < verts.Length; i++) pointTypes.Add((byte)PathPointType.Line);

          graphics.Clip = new Region(new GraphicsPath(verts, pointTypes.ToArray()));
          graphics.DrawImage(VesselTextureBitmap, geometryProvider.Bounds);
        }
        else
        {
          brush = new SolidBrush(vesselColor);
          if (VesselFillType == VesselTypeFillType.Gradient && VesselBrushSettings != null)
          {
            brush = VesselBrushSettings.GetBrush(geometryProvider.OuterVertices.GetBounds());
          }
          else if (VesselFillType == VesselTypeFillType.Hatch && HatchBrushSettings != null)
          {
            brush = HatchBrushSettings.GetBrush();
          }

          // A packed view replaces whatever fill was chosen above with the deep-view background
          // colour.
          if (geometryProvider.IsPackedView)
          {
            brush = new SolidBrush(IncuCyteConstants.DeepView.PackedModeBackgroundColor);
          }

          if (brush != null)
          {
            geometryProvider.OuterVertices.Draw(graphics, brush, outlineColor, true, true);
          }
        }

        // In a packed view the inner area is filled and outlined in the background colour so it
        // merges with the body. Otherwise SwellFillColor is used for both.
        if (geometryProvider.IsPackedView)
        {
          geometryProvider.InnerVertices.Draw(graphics, IncuCyteConstants.DeepView.PackedModeBackgroundColor, IncuCyteConstants.DeepView.PackedModeBackgroundColor, true, true);
        }
        else
        {
          geometryProvider.InnerVertices.Draw(graphics, SwellFillColor, SwellFillColor, true, true);
        }
      }
      finally
      {
        // Disposes whichever brush was assigned last. The texture branch leaves it null.
        if (brush != null)
          brush.Dispose();
      }
    }

    public override void DrawSwellGrid(Graphics g, IVesselGeometryProvider geometryProvider)
    {
      // Packed views show no grid.
      if (geometryProvider.IsPackedView)
        return;

      // store off current clipping region
      Region originalClip = g.Clip;
      using (GraphicsPath well = geometryProvider.InnerVertices.ToGraphicsPath())
      {
        // set clipping to the well using current vis calcs
        using (Region wellClip = g.Clip = new Region(well))
        {
          using (Pen vesselPen = new Pen(SwellOutlineColor, -1))
          {
            // draw the vertical lines
            for (int x = 0; x < geometryProvider.SizeInSwells.Width; x++)
            {
              // Lines start at Offset and step by SwellSize alone. With SizeInSwells.Width 3 they
              // fall at Offset.X plus 0, 1 and 2 cell widths, and each spans the full grid height.
              float xOffset = (x * geometryProvider.SwellSize.Width) + geometryProvider.Offset.X;
              g.DrawLine(vesselPen, xOffset, geometryProvider.Offset.Y, xOffset, geometryProvider.Offset.Y + (geometryProvider.SizeInSwells.Height * geometryProvider.SwellSize.Height));
            }

            // draw the horiztonal lines
            for (int y = 0; y < geometryProvider.SizeInSwells.Height; y++)
            {
              float yOffset = (y * geometryProvider.SwellSize.Height) + geometryProvider.Offset.Y;
              g.DrawLine(vesselPen, geometryProvider.Offset.X, yOffset, geometryProvider.Offset.X + (geometryProvider.SizeInSwells.Width * geometryProvider.SwellSize.Width), yOffset);
            }
          }
        }
      }

      // Restores the clip saved on entry so that later drawing is not confined to the well.
      g.Clip = originalClip;
    }

    public override void DrawSwell(Graphics g, Swell sector, Color color, IVesselGeometryProvider geometryProvider)
    {
      DrawSwell(g, sector, color, SwellOutlineColor, geometryProvider);
    }

    /// <summary>
    /// A null sector draws nothing. The cell is rebuilt from the centre given by SwellToPointF, and
    /// Min and Abs keep its width and height non-negative even if SwellSize is negative. The fill
    /// and outline are clipped to the inner vertices.
    /// </summary>
    public override void DrawSwell(Graphics g, Swell sector, Color brushColor, Color penColor, IVesselGeometryProvider geometryProvider)
    {
      if (sector == null) return;

      var originalClip = g.Clip;

      float left = 0.0f; float right = 0.0f; float top = 0.0f; float bottom = 0.0f;

      var p = geometryProvider.SwellToPointF(sector);
      left = p.X - (geometryProvider.SwellSize.Width / 2);
      top = p.Y - (geometryProvider.SwellSize.Height / 2);
      right = left + geometryProvider.SwellSize.Width;
      bottom = top + geometryProvider.SwellSize.Height;   

      using (Pen linearGradientPen = new Pen(penColor, +0.1f))
      {
        using (SolidBrush brush = new SolidBrush(brushColor))
        {
          using (GraphicsPath well = geometryProvider.InnerVertices.ToGraphicsPath())
          {
            using (var wellClip = g.Clip = new Region(well))
            {
              g.FillRectangle(brush, Math.Min(left, right), Math.Min(top, bottom), Math.Abs(left - right), Math.Abs(top - bottom));
              g.DrawRectangle(linearGradientPen, Math.Min(left, right), Math.Min(top, bottom), Math.Abs(left - right), Math.Abs(top - bottom));
            }
          }
        }
      }

      g.Clip = originalClip;
    }

    /// <summary>
    /// The sector only decides whether to draw. The whole inner outline is filled and outlined in
    /// black whichever sector is passed.
    /// </summary>
    public override void DrawAllWellSelection(Graphics g, Swell sector, Color brushColor, IVesselGeometryProvider geometryProvider)
    {
      if (sector == null) return;

      var originalClip = g.Clip;

      float left = 0.0f;

      var p = geometryProvider.SwellToPointF(sector);
      left = p.X - (geometryProvider.SwellSize.Width / 2);
      float top = p.Y - (geometryProvider.SwellSize.Height / 2);
      float right = left + geometryProvider.SwellSize.Width;
      float bottom = top + geometryProvider.SwellSize.Height;

      using (Brush redBrush = new SolidBrush(brushColor))
      {
        using (GraphicsPath patternTileForAll = geometryProvider.InnerVertices.ToGraphicsPath())
        {
          using (var wellClip = g.Clip = new Region(patternTileForAll))
          {
            // Keeps the RGB of brushColor and sets alpha to 128, so what lies underneath shows
            // through.
            Color opaqueBlue = System.Drawing.Color.FromArgb(128, (int)brushColor.R, (int)brushColor.G, (int)brushColor.B);
            SolidBrush semiTransparentBrush = new SolidBrush(opaqueBlue);

            g.FillPath(semiTransparentBrush, patternTileForAll);
            g.DrawPath(new Pen(System.Drawing.Color.Black, 0.4f), patternTileForAll);
          }
        }
      }

      g.Clip = originalClip;
    }

    /// <summary>
    /// Only available swells are drawn. Each site is an offset from the swell centre, so adding the
    /// result of SwellToPointF gives the drawing point. The index counts sites in enumeration order
    /// and becomes the SwellSite number passed to DrawScanPatternImage.
    /// </summary>
    protected override void DrawScanPatternImageableArea(Graphics g, Swell sector, bool available, SizeF drawingOrientedImageSize, IEnumerable<PointF> imagesSites, IVesselGeometryProvider geometryProvider)
    {
      if (!available)
        return;

      PointF wellCenter = geometryProvider.SwellToPointF(sector);
      Region originalClip = g.Clip;

      using (var ss = GetDrawingToolsSetup(false))
      {
        using (GraphicsPath well = geometryProvider.InnerVertices.ToGraphicsPath())
        {
          Region wellClip = g.Clip = new Region(well);

          try
          {
            // all wells drawn without a center well show all the images at accurate sizes
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            PointF p;
            int index = 0;
            foreach (PointF site in imagesSites)
            {
              p = new PointF(site.X + wellCenter.X, site.Y + wellCenter.Y);
              DrawScanPatternImage(g, ss.Pen, ss.Brush, p, drawingOrientedImageSize, new ImageSite(sector, new SwellSite(index)));
              index++;
            }

            g.Clip = originalClip;
          }
          finally
          {
            // Restores the saved clip even if drawing a site throws.
            g.Clip = originalClip;
          }
        }
      }
    }

    public override void DrawForWholeWellAcquisitionType(Graphics g, ScanPattern scanPattern, IEnumerable<Swell> availableSwells, bool drawTransparent, IVesselGeometryProvider geometryProvider)
    {
      // Returns early when there is no pattern or it has no sectors. Otherwise the whole inner
      // well is filled once.
      if (scanPattern == null || scanPattern.Swells.Count() == 0) return;

      // store off current clipping region
      Region originalClip = g.Clip;

      using (var ss = GetDrawingToolsSetup(false))
      {
        using (GraphicsPath well = geometryProvider.InnerVertices.ToGraphicsPath())
        {
          using (Region wellClip = g.Clip = new Region(well))
          {
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            // The brush from GetDrawingToolsSetup(false) fills the clipped inner outline in one
            // call, so the swells in the pattern are not drawn separately.
            g.FillPath(ss.Brush, well);
          }
        }
      }

      g.Clip = originalClip;
    }
  }
}
