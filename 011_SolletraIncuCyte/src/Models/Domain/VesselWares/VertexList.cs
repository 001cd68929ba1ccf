namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
  #region Using Directives
  using System.Collections.Generic;
  using System.Drawing;
  using System.Drawing.Drawing2D;

  #endregion

  #region VertexList - vertices comprising a closed polygon, with most common graphical operations 
  /// <summary>
  /// Holds the vertices of a closed polygon in order; GDI+ closes the last edge back to the first.
  /// </summary>
  public class VertexList : List<PointF>
  {
    /// <summary>
    /// For serializers that fill the list after creating it (the device service's vessel types).
    /// </summary>
    public VertexList()
    {
    }

    public VertexList(IEnumerable<PointF> vertices) : base(vertices)
    {
    }
    /// <summary>
    /// convert the set of points to a GraphicsPath so that we can employ the logic
    /// of .Net for matters of inclusion, containment, etc.
    /// </summary>
    /// <returns>graphicspath</returns>
    public GraphicsPath ToGraphicsPath()
    {
      GraphicsPath gp = new GraphicsPath();
      // AddPolygon needs at least three points; fewer points make GDI+ throw.
      gp.AddPolygon(this.ToArray());
      return gp;
    }

    /// <summary>
    /// get the center of the rectangular bounding box
    /// </summary>
    /// <returns>centroid or approximation thereof</returns>
    public PointF GetCenter()
    {
      RectangleF rect = this.GetBounds();
      // This is the centre of the bounding box, which matches the true centroid only for symmetric
      // shapes.
      return new PointF(rect.Left + rect.Width / 2.0f, rect.Top + rect.Height / 2.0f);
    }

    /// <summary>
    /// falls through to .net implementation
    /// </summary>
    /// <returns></returns>
    public RectangleF GetBounds()
    {
      using (GraphicsPath gp = this.ToGraphicsPath())
      {
        return gp.GetBounds();
      }
    }

    public void Draw(Graphics g, Color fillColor, Color borderColor, bool drawFilled, bool drawBorder, bool drawUnavailable = false)
    {
      if (drawFilled)
      {
        using (SolidBrush b = new SolidBrush(fillColor))
        {
          g.FillPolygon(b, this.ToArray());
        }
      }
      if (drawUnavailable)
      {
        // Half-transparent hatch (alpha 125) laid over the fill, so the fill still shows through
        // where a vessel is unavailable.
        using (HatchBrush b = new HatchBrush(HatchStyle.LightDownwardDiagonal, Color.FromArgb(125, fillColor)))
        {
          g.FillPolygon(b, this.ToArray());
        }
      }
      if (drawBorder)
      {
        using (Pen p = new Pen(borderColor))
        {
          g.DrawPolygon(p, this.ToArray());
        }
      }
    }
    public void Draw(Graphics g, Brush brush, Pen pen, bool drawFilled, bool drawBorder)
    {
      if (drawFilled)
      {
        g.FillPolygon(brush, this.ToArray());
      }
      if (drawBorder)
      {
        g.DrawPolygon(pen, this.ToArray());
      }
    }

    public void Draw(Graphics graphics, Brush fillBrush, Color outlineColor, bool drawFilled, bool drawBorder)
    {
      if (drawFilled)
      {
        graphics.FillPolygon(fillBrush, this.ToArray());
      }

      if (drawBorder)
      {
        using (Pen gocPen = new Pen(outlineColor))
        {
          graphics.DrawPolygon(gocPen, this.ToArray());
        }
      }
    }

    private void SwitchColors(ref Color c1, ref Color c2)
    {
      Color temp = c1;
      c1 = c2;
      c2 = temp;
    }

    /// <summary>
    /// Bevelling
    /// Draw the polygon defined by the current points as illusionary bevelled
    /// by filling it in the light edge color, slightly offset by the bevel width.
    /// </summary>
    /// <param name="g">graphics</param>
    /// <param name="baseColor">base color</param>
    /// <param name="width">width of bevel (suggestion: pass small number e.g. 1.0f)</param>
    /// <param name="bevelIn">if true then appears to bevel in else bevels out</param>
    public void DrawBeveledOutline(Graphics g, Color baseColor, float width, bool bevelIn)
    {
      byte R = baseColor.R;
      byte G = baseColor.G;
      byte B = baseColor.B;
      // Shifting each channel by 64 gives the dark and light edge colours; alpha is dropped, so
      // both colours are opaque.
      Color darkenColor = Color.FromArgb(BumpDown(R), BumpDown(G), BumpDown(B));
      Color lightenColor = Color.FromArgb(BumpUp(R), BumpUp(G), BumpUp(B));

      // if not in: dark belongs on upper/left as does light in
      if (!bevelIn)
      {
        SwitchColors(ref darkenColor, ref lightenColor);
      }

      // Light on top edge
      g.TranslateTransform(width, width, MatrixOrder.Append);
      using (Pen lightenPen = new Pen(lightenColor, 1.0f))
      {
        using (Brush lightFill = new SolidBrush(lightenColor))
        {
          this.Draw(g, lightFill, lightenPen, true, false);
        }
      }
      // Undoes the shift above with the same amount, so the graphics transform ends where it
      // started.
      g.TranslateTransform(-1.0f * width, -1.0f * width, MatrixOrder.Append);
    }

    private byte BumpUp(byte b)
    {
      int result = b + 64;
      // Clamped at 255, so 200 becomes 255 rather than wrapping to 8.
      return (byte)((result) < 256 ? result : 255);
    }
    private byte BumpDown(byte b)
    {
      int result = b - 64;
      // Clamped at 0, so 30 becomes 0 rather than wrapping around.
      return (byte)((result) > 0 ? result : 0);
    }

    public bool IsPointInside(PointF point)
    {
      using (GraphicsPath path = this.ToGraphicsPath())
      using (Region region = new Region(path))
      {
        // Region hit testing uses the path's default alternate fill mode, so points in overlapping
        // loops may count as outside.
        return region.IsVisible(point);
      }
    }
  }
  #endregion VertexList
}
