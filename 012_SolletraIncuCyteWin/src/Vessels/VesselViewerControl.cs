/*
 * Draws a vessel and its scan pattern into a picture box and reports which sector lies under the
 * mouse. The Vessel setter or DisplayVessel stores the vessel, builds a painter, sets the caption
 * and drops the cached bitmap. The picture box's Paint handler draws GetBitmap, which rebuilds the
 * bitmap only when it is missing or sized differently from the box, and which also refills
 * availableSectors. Mouse handlers map points through the same painter transform to a Swell and
 * raise sector events only for swells in that list, so hits match nothing until a paint with a
 * scan pattern has run.
 */
namespace Solletra.IncuCyte.Win.Vessels
{
  using Solletra.IncuCyte.Models.Domain.Schedules;
  using Solletra.IncuCyte.Models.Domain.VesselWares;
  using Solletra.IncuCyte.Models.Domain.VesselWares.Drawing;
  using Solletra.IncuCyte.Models.Domain.Vessels;
  using Solletra.IncuCyte.Win.Controls;
  using Solletra.IncuCyte.Win.DragDrop;
  using System;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Linq;
  using System.Windows.Forms;

  public partial class VesselViewerControl : IcControlBase
  {
    public static Color StandardVesselColor = Color.PapayaWhip;
    public static Color VisualCueVesselColor = Color.IndianRed;
    private Color vesselColor = StandardVesselColor;
    /// <summary>
    /// When not null, GetBitmap draws this pattern in place of the vessel's own.
    /// </summary>
    protected ScanPattern _patternOverride;

    /// <summary>
    /// Write-only, and setting it does not clear the cache, so it shows when the bitmap is next
    /// rebuilt.
    /// </summary>
    public ScanPattern ScanPatternOverride
    {
      set
      {
        _patternOverride = value;
      }
    }
    private ScheduleVessel vessel;
    private Color selectedSectorColor = Color.Khaki;
    /// <summary>
    /// The SelectedSector setter only accepts a value found in availableSectors.
    /// </summary>
    private Swell selectedSector;
    /// <summary>
    /// GetBitmap replaces this with a new list on each rebuild, so a list fetched earlier through
    /// AvailableSectors is not updated.
    /// </summary>
    private SwellList availableSectors = new SwellList();
    private VesselTypePainter _vesselPainter;
    /// <summary>
    /// Cached render of the picture box; it is disposed and nulled whenever vessel, selection or
    /// size changes what must be drawn.
    /// </summary>
    private Bitmap _currentBitmap = null;

    #region Initialization

    public VesselViewerControl()
    {
      // All drawing goes through the picture box's Paint event, not this control's OnPaint.
      _vesselViewBox.Paint += new PaintEventHandler(_vesselViewBox_Paint);
    }

    #endregion

    #region Properties - public

    [System.ComponentModel.Browsable(false)]
    public virtual ScheduleVessel Vessel
    {
      get
      {
        return vessel;
      }
      set
      {
        // Null clears the selection and sectors; otherwise a new painter is made for the vessel
        // type.
        vessel = value;
        if (vessel == null)
        {
          selectedSector = null;
          availableSectors.Clear();
          lblVesselDesc.Text = "No Vessel Selected";
        }

        else
        {
          _vesselPainter = Vessel.VesselType().CreatePainter(false);
          lblVesselDesc.Text = vessel.VesselType().Name + " using " + vessel.ScanPattern().Name;
        }

        // Dropping the cache makes the next paint rebuild the bitmap for the new vessel.
        if (_currentBitmap != null) _currentBitmap.Dispose();
        _currentBitmap = null;
        Invalidate();
      }
    }

    [System.ComponentModel.Browsable(false)]
    public void DisplayVessel(ScheduleVessel vessel, string duration)
    {
      this.vessel = vessel;

      if (vessel == null)
      {
        selectedSector = null;       
        availableSectors.Clear();       
        lblVesselDesc.Text = "";
      }
      else
      {
        var desc = vessel.VesselType().Name + " (" + duration + " min)";

        // Behind the SnDev developer check, and only when channels were collected, pixel size is
        // appended; e.g. 1408, 1040, 1.24 adds " 1408w1040h1.2".
        if (SnDev.DoDeveloperBehavior((Developer)SnDev.Developers.Ixrolia))
        {
          if (vessel.ImageChannels.Collected.Any())
          {
            var imageSize = vessel.ImageSize();
            var size = imageSize.Size_pixels;
            desc += " {0}w{1}h{2:#.#}".FormatSafe(size.Width, size.Height, imageSize.MicronsPerPixel);
          }
        }
        _vesselPainter = vessel.VesselType().CreatePainter(false);
        lblVesselDesc.Text = desc;
      }

      if (_currentBitmap != null) _currentBitmap.Dispose();
      _currentBitmap = null;
      Invalidate();
    }

    [System.ComponentModel.Browsable(false)]
    public SwellList AvailableSectors
    {
      get { return availableSectors; }
    }

    [System.ComponentModel.Browsable(false)]
    public Swell SelectedSector
    {
      get { return selectedSector; }
      set
      {
        // A value not in the list is ignored, including any set before the first paint has filled
        // it.
        if (AvailableSectors.Contains(value))
        {
          selectedSector = value;
          if (_currentBitmap != null) _currentBitmap.Dispose();
          _currentBitmap = null;
          // The vessel is drawn in the picture box, which Invalidate() alone does not repaint.
          Invalidate(true);
        }
      }
    }

    public Color VesselColor
    {
      get { return vesselColor; }
      set { vesselColor = value; }
    }

    public Color SelectedSectorColor
    {
      get { return selectedSectorColor; }
      set { selectedSectorColor = value; }
    }

    #endregion

    #region Drawing - internal

    protected override void OnResize(EventArgs e)
    {
      base.OnResize(e);
      // A changed box size no longer matches the cached bitmap, so GetBitmap rebuilds it.
      Invalidate();
    }

    private void _vesselViewBox_Paint(object sender, PaintEventArgs e)
    {
      // A Bitmap cannot be created with zero width or height; such a box is skipped.
      if (_vesselViewBox.Width <= 0 || _vesselViewBox.Height <= 0)
      {
        return;
      }

      e.Graphics.DrawImage(GetBitmap(), Point.Empty);
    }

    private Bitmap GetBitmap()
    {
      if (_currentBitmap != null && _currentBitmap.Size == _vesselViewBox.Size) return _currentBitmap;
      if (_currentBitmap != null) _currentBitmap.Dispose();
      _currentBitmap = new Bitmap(_vesselViewBox.Width, _vesselViewBox.Height);
      var g = Graphics.FromImage(_currentBitmap);
      g.FillRectangle(new SolidBrush(BackColor), _vesselViewBox.ClientRectangle);
      g.SmoothingMode = SmoothingMode.HighQuality;
      if (vessel != null)
      {
        var vt = Vessel.VesselType();
        // The painter maps vessel bounds into the box; the caption is moved to the top of the
        // drawn vessel, not above 0.
        var worldToDeviceTransform = _vesselPainter.SetupGraphicsCoords(g, _vesselViewBox.ClientRectangle, vt.Bounds);
        lblVesselDesc.Top = (int)Math.Max(0, worldToDeviceTransform.Top);
        _vesselPainter.Draw(g, vesselColor, vt);
        // Partial-well acquisitions get legend and grid; all-well acquisitions get only the
        // legend, and only on well vessel types.
        if (!vessel.AcquisitionType().AllWell)
        {
          _vesselPainter.DrawSwellLegend(g, Color.Black, vessel.VesselType());
          _vesselPainter.DrawSwellGrid(g, vessel.VesselType());
        }
        else if (vt.IsWellVesselType)
        {
          _vesselPainter.DrawSwellLegend(g, Color.Black, vt);
        }

        // With no scan pattern the sector list is not refilled and keeps its earlier contents.
        if (vessel.ScanPattern() != null)
        {
          // The selected sector is drawn before the scan pattern, so the pattern lies over it.
          if (selectedSector != null)
          {
            _vesselPainter.DrawSwell(g, selectedSector, selectedSectorColor, vt);
          }
          availableSectors = new SwellList();
          availableSectors.AddRange(vessel.VesselType().ValidSwells);

          if (_patternOverride != null)
          {
            vessel.DrawScanPattern(g, _patternOverride, availableSectors, false, _vesselPainter);
          }
          else
          {
            vessel.DrawScanPattern(g, availableSectors, false, _vesselPainter);
          }
        }
      }
      else
      {
        lblVesselDesc.Top = 0;
        g.FillRectangle(new SolidBrush(BackColor), _vesselViewBox.ClientRectangle);
      }
      return _currentBitmap;
    }

    public delegate void SectorMouseEventHandler(object sender, SectorMouseEventArgs e);

    public event SectorMouseEventHandler SectorMouseDown;
    public event SectorMouseEventHandler SectorMouseMove;

    public class SectorMouseEventArgs : MouseEventArgs
    {
      private string message;
      private Swell sector;
      private Keys keys;

      public SectorMouseEventArgs(string message, Swell sector, Keys keys, MouseEventArgs e)
        : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
      {
        this.message = message;
        this.sector = sector;
        this.keys = keys;
      }

      public string Message
      {
        get { return message; }
      }

      public Keys Keys
      {
        get { return keys; }
      }

      public Swell Sector
      {
        get { return sector; }
      }
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
      // A mouse down raises SectorMouseDown only on a listed sector; elsewhere nothing is raised.
      if (vessel != null)
      {
        var pointF = new PointF(e.X, e.Y);
        var sector = PointFToSector(pointF);
        if (sector != null && AvailableSectors.Contains(sector))
        {
          OnSectorMouseDown(string.Empty, sector, ModifierKeys, e);
        }
      }
    }

    protected virtual void OnSectorMouseDown(string message, Swell sector, Keys keys, MouseEventArgs e)
    {
      if (SectorMouseDown == null)
      {
        return;
      }
      var args = new SectorMouseEventArgs(message, sector, keys, e);
      SectorMouseDown(this, args);
    }

    private Swell PointFToSector(PointF pt)
    {
      var pts = new PointF[] { new PointF(pt.X - _vesselViewBox.Left, pt.Y - _vesselViewBox.Top) };
      var vt = Vessel.VesselType();
      using (var g = CreateGraphics())
      {
        _vesselPainter.SetupGraphicsCoords(g, _vesselViewBox.ClientRectangle, vt.Bounds);
        g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, pts);
      }
      return _vesselPainter.PointFToSwell(pts[0], vt);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      // Right-button drag renders the control into a bitmap of its size and starts an image drag
      // with it.
      if (e.Button == MouseButtons.Right)
      {
        using (var img = new Bitmap(Width, Height))
        {
          using (Graphics g = Graphics.FromImage(img))
          {
            var rect = new Rectangle(0, 0, Width, Height);
            OnPaint(new PaintEventArgs(g, rect));
            IcDragDrops.DoImageLossy(this, img, true);
          }
        }
      }
      else if (vessel != null)
      {
        var pointF = new PointF(e.X, e.Y);
        var sector = PointFToSector(pointF);
        // Unlike mouse down, the move event is raised even off a sector, with a null sector, so
        // handlers can clear hover state.
        if (!AvailableSectors.Contains(sector))
        {
          sector = null;
        }

        OnSectorMouseMove(string.Empty, sector, ModifierKeys, e);
      }
      base.OnMouseMove(e);
    }

    protected virtual void OnSectorMouseMove(string message, Swell sector, Keys keys, MouseEventArgs e)
    {
      if (SectorMouseMove == null)
      {
        return;
      }
      var args = new SectorMouseEventArgs(message, sector, keys, e);
      SectorMouseMove(this, args);
    }

    /// <summary>
    /// The vessel type's bounds height, truncated to int, or 0 with no vessel.
    /// </summary>
    public int GetMaxSizeForCurrentVessel()
    {
      if (vessel != null)
      {
        return (int)vessel.VesselType().Bounds.Height;
      }
      return 0;
    }

    #endregion
  }
}
