using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Models.Domain.VesselWares.Drawing;

namespace Solletra.IncuCyte.Win
{
    /// <summary>
    /// Allows the user to select multiple sectors via right-click or rubber band selection mouse input
    /// </summary>
    public partial class VesselSwellSelectionControl : VesselSwellControl
    {
        #region Private Fields
        
        private SwellList selectedSwells = new SwellList();
        private Rectangle selection;
        private readonly Pen selectionPen;
        private string _toolTip;
        private Swell _lastRightClicked;

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public VesselSwellSelectionControl()
        {
            InitializeComponent();
            BuildContextMenu();
            // DashStyle.Dash gives the band its dashed outline. The pen is disposed in Dispose.
            selectionPen = new Pen(Color.Black, 1f);
            selectionPen.DashStyle = DashStyle.Dash;
            IsScanPatternManagerUse = false;
            AllowRubberBandSelection = true;
        }
        #endregion

        #region Events

        /// <summary>
        /// Emits an event when the list of selected sectors has changed.
        /// </summary>
        public event EventHandler SelectedSwellsChanged;

        #endregion

        #region Public Fields

        /// <summary>
        /// Gets the sector selections.
        /// </summary>
        public SwellList SelectedSwells
        {
            // The live list is returned, so outside changes take effect directly but raise no
            // event.
            get { return selectedSwells; }
        }
        
        
        /// <summary>
        /// Clears all the selections.
        /// </summary>
        public void ClearSelections()
        {
            // No SelectedSwellsChanged event and no repaint happen here; callers must invalidate
            // if they need it.
            SelectedSwells.Clear();
        }

        /// <summary>
        /// Selects the sectors in <param name="selections"></param> without clearing what is previously selected
        /// </summary>
        /// <param name="selections"></param>
        public void SelectSwells(System.Collections.Generic.IEnumerable<Swell> selections)
        {
            foreach (Swell swell in selections)
            {
                // Duplicates are skipped. Like ClearSelections, this raises no event and requests
                // no repaint.
                if(!SelectedSwells.Contains(swell)) SelectedSwells.Add(swell);
            }
        }
        
        /// <summary>
        /// The tooltip to show while hovering over the sector selector.
        /// </summary>
        [Description("The tooltip to show while hovering over the sector selector.")]
        [Browsable(true)]
        public string Tooltip
        {
            get { return _toolTip; }
            // The value is stored and also applied as the control's super tip.
            set { _toolTip = value; this.SetSuperTip(_toolTip); }
        }
        
        /// <summary>
        /// Show the right-click context menu with row/column deselection options?
        /// </summary>
        [Description("Should a context menu with additional options for selection/deselection be shown on a right click of a valid sector?")]
        [Browsable(true)]
        public bool ShowRightClickContextMenu { get; set; }
        #endregion
        #region Private Methods
        /// <summary>
        /// Builds the context menu items with appropriate accessible names.
        /// </summary>
        private void BuildContextMenu()
        {
            _sectorControlPopupMenu.AddItems(_selectColumnBarButtonItem, _selectRowBarButtonItem, _selectAllBarButtonItem, _deselectColumnBarButtonItem, _deselectRowBarButtonItem, _deselectAllBarButtonItem);
            _menuManager.SetMenuAppearances();;
        }
        /// <summary>
        /// Store the sector the user right-clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void internalSectorMouseDown(object sender, SwellMouseEventArgs e)
        {
            // ShowRightClickContextMenu defaults to false, so the menu appears only when a host
            // enables it.
            if(!ShowRightClickContextMenu) return;
            //If the user has right-clicked and the sector is one of our available sectors...
            if (e.Button == MouseButtons.Right && AvailableSectors.Contains(e.Swell))
            {
                //Remember the sector and show the popup menu.
                _lastRightClicked = e.Swell;
                // e.Location is in client coordinates, and ShowPopup needs a screen point.
                _sectorControlPopupMenu.ShowPopup(_menuManager, PointToScreen(e.Location));
            }
        }
        /// <summary>
        /// Handles the ItemClick event of the _selectColumnBarButtonItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void _selectColumnBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //Add all sectors in the same column as our last right-click
            AddWhere((current, s) => current.ColumnZeroBased == s.ColumnZeroBased);
        }
        /// <summary>
        /// Handles the ItemClick event of the _selectRowBarButtonItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void _selectRowBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //Add all sectors in the same row as our last right-click
            AddWhere((current, s) => current.RowZeroBased == s.RowZeroBased);
        }


        /// <summary>
        /// Handles the ItemClick event of the _selectAllBarButtonItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void _selectAllBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //Add all available sectors
            AddWhere((current, s) => true);
        }

        /// <summary>
        /// Handles the ItemClick event of the _deselectColumnBarButtonItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void _deselectColumnBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //Remove all sectors in the same column as our last right-click
            RemoveWhere((current, s) => current.ColumnZeroBased == s.ColumnZeroBased);
        }

        /// <summary>
        /// Handles the ItemClick event of the _deselectRowBarButtonItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void _deselectRowBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //Remove all sectors in the same row as our last right-click
            RemoveWhere((current, s) => current.RowZeroBased == s.RowZeroBased);
        }

        /// <summary>
        /// Handles the ItemClick event of the _deselectAllBarButtonItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void _deselectAllBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //Remove everything!
            RemoveWhere((current, s) => true);
        }

        /// <summary>
        /// Adds every sector where func(currentSector, lastRightClickedSector) evaluates to true
        /// </summary>
        /// <param name="func">comparison function between current sector and the last right-clicked sector</param>
        private void AddWhere(Func<Swell, Swell, bool> func)
        {
            bool changed = false;

            // Only available sectors can be added, and ones already selected are skipped, so the
            // list never gains duplicates here.
            foreach (Swell s in AvailableSectors)
			{
                if (!SelectedSwells.Contains(s))
                {
                    // The first argument is always the last right-clicked sector and the second is
                    // the candidate. Row and column predicates compare the two.
                    if (func(_lastRightClicked, s))
                    {
                        changed = true;
                        SelectedSwells.Add(s);
                    }
                }
			}

            //if we've added sectors then notify the container and make it draw the sectors
            if (changed) OnSelectedSectorsChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Removes every sector where func(currentSector, lastRightClickedSector) evaluates to true
        /// </summary>
        /// <param name="func">comparison function between current sector and the last right-clicked sector</param>
        private void RemoveWhere(Func<Swell, Swell, bool> func)
        {
            bool changed=false;
            //Create an array of our current list of sectors.
            //ToArray will create a copy for a List<T>, duplicating the list so avoiding any collection changed exceptions.
            foreach (Swell s in SelectedSwells.ToArray())
            {
                // Every selected sector is tested, not just available ones, so Deselect All
                // empties the list completely.
                if (func(_lastRightClicked, s))
                {
                    changed = true;
                    SelectedSwells.Remove(s);
                }
			}
            // The event is raised only when something was actually removed.
            if(changed) OnSelectedSectorsChanged(this, EventArgs.Empty);
        }

        #endregion

        #region Event Handlers
        
        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.MouseDown"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.MouseEventArgs"/> that contains the event data.</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // In scan pattern manager use with a sample pattern, no band starts, so left drags do
            // not change the selection.
            if (Vessel == null || (IsScanPatternManagerUse && Vessel.ScanPattern().SamplePattern))
                return;
            if (e.Button == MouseButtons.Left)
                //Start Rubber-band selection
                //We should initially create a 1px rectangle
                selection = new Rectangle(e.X, e.Y, 1, 1);
        }

        /// <summary>
        /// Finish any selection of the sector(s).
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.MouseEventArgs"/> that contains the event data.</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            //Is this a user releasing the left mouse button
            //and do we have a valid rubber-band selection outstanding?
            //
            if (e.Button == MouseButtons.Left && selection != Rectangle.Empty)
            { //We have a valid rubber-band selection outstanding

                // Only Alt on its own counts as deselect, because the comparison is exact. Alt
                // combined with Shift or Ctrl is treated as an ordinary add.
                bool deselect = ModifierKeys == Keys.Alt;
                //Get the rubber-band selection transformed to world coordinates.
                RectangleF transformedSelection = GetTransformedSelectionRectangle();
                //Get an count of the sectors that intersect
                SwellList localSelectedSwells = SectorsInSelectionRectangle(transformedSelection);
                //If there is just one sector intersecting our rubber-band
                if (localSelectedSwells.Count == 1)
                {
                    //if we're adding and this hasn't already been selected, add it1
                    if (!deselect && !selectedSwells.Contains(localSelectedSwells[0])) selectedSwells.Add(localSelectedSwells[0]);
                    else if (selectedSwells.Contains(localSelectedSwells[0])) 
                        selectedSwells.Remove(localSelectedSwells[0]);
                }
                //if everything was intersecting... OR one or more pixels of a sector fell within the vertical or horizontal axis
                else if (localSelectedSwells.Count > 1)
                {
                    foreach (Swell swell in localSelectedSwells)
                    {
                        if (!deselect && !selectedSwells.Contains(swell))
                            selectedSwells.Add(swell);
                        if (deselect && selectedSwells.Contains(swell)) selectedSwells.Remove(swell);
                    }
                }
                //Re-set our selection rectangle
                selection = Rectangle.Empty;
                //Notify the container that our selections have changed.
                OnSelectedSectorsChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// Gets the transformed selection rectangle.
        /// </summary>
        /// <returns></returns>
        private RectangleF GetTransformedSelectionRectangle()
        {
            // An empty result makes SectorsInSelectionRectangle return no wells, so a release
            // without a vessel changes no selection.
            if (Vessel == null) return RectangleF.Empty;

            using (Graphics g = CreateGraphics())
            {
                PointF[] points = new PointF[2];
                points[0].X = (float)selection.Left;
                points[0].Y = (float)selection.Top;
                points[1].X = (float)selection.Right;
                points[1].Y = (float)selection.Bottom;
                //Setup the coords for the vessel type
                _vesselPainter.SetupGraphicsCoords(g, ClientRectangle, Vessel.VesselType().Bounds);
                // Page to world through the inverted world transform (Mono's Graphics.TransformPoints
                // leaves the points as they are).
                using (var toWorld = g.Transform)
                {
                    toWorld.Invert();
                    toWorld.TransformPoints(points);
                }
                // The corners may be in any order after the transform, so Min/Abs rebuild a
                // positive rectangle. For example, world corners (10,20) and (4,8) give
                // (4,8,6,12).
                return new RectangleF(Math.Min(points[0].X, points[1].X), Math.Min(points[0].Y, points[1].Y), Math.Abs(points[1].X - points[0].X), Math.Abs(points[1].Y - points[0].Y));
            }
        }
        /// <summary>
        /// Sectors in selection rectangle.
        /// </summary>
        /// <param name="transformedRectangle"></param>
        /// <returns></returns>
        private SwellList SectorsInSelectionRectangle(RectangleF transformedRectangle)
        {
            SwellList results = new SwellList();
            if (transformedRectangle != RectangleF.Empty)
            {
                foreach (Swell s in AvailableSectors)
                {
                    // Any overlap counts, so a well only partly inside the band is included. Only
                    // available sectors are tested.
                    if (transformedRectangle.IntersectsWith(Vessel.VesselType().SwellToRectangleF(s)))
                        results.Add(s);
                }
            }
            return results;
        }

        /// <summary>
        /// Raises the <see cref="E:SelectedSectorsChanged"/> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        protected virtual void OnSelectedSectorsChanged(System.Windows.Forms.Control sender, EventArgs e)
        {
            // Handlers run before the repaint is requested, and they receive the given sender.
            if (SelectedSwellsChanged != null)
                SelectedSwellsChanged(sender, e);
            //Request re-painting - we have our selections in our collection that we need to paint:
            this.Invalidate();
        }
        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.MouseMove"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.MouseEventArgs"/> that contains the event data.</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            //Are we dragging out a rubber-band selection with the left button?
            if (selection != Rectangle.Empty && e.Button == MouseButtons.Left)
            {
                //When we drag, update the width and height of our rubber-band selectioon
                if (AllowRubberBandSelection)
                    selection = new Rectangle(selection.X, selection.Y, e.X - selection.X, e.Y - selection.Y);
                //Otherwise, pretend to do so...
                else
                    selection = new Rectangle(e.X, e.Y, 1, 1);

                this.Invalidate();
            }
            else if (selection != Rectangle.Empty)
            {
                //Otherwise, if we have a selection rectangle defined, clear it.
                selection=Rectangle.Empty;
                this.Invalidate();
            }
        }
        #endregion

        /// <summary>
        /// Gets or sets a value indicating whether this instance is scan pattern manager use.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is scan pattern manager use; otherwise, <c>false</c>.
        /// </value>
        public bool IsScanPatternManagerUse { get; set; }
        #region Vessel Painting
        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Paint"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.PaintEventArgs"/> that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            try
            {
                // Painting stops after the base paint when no vessel is set. This also guards the
                // Vessel calls below.
                if (Vessel == null) return;

                //Paint the selected sectors in the SelectedSectorsColor property
                foreach (Swell s in selectedSwells)
                {
                    _vesselPainter.DrawSwell(e.Graphics, s, SelectedSectorColor, Vessel.VesselType());
                }
                //
                //If a scanpattern override exists, paint the sites for that in the position of the selected sectors.
                //
                if (ScanPatternOverride != null)
                {
                    // Override image sites are used when given; otherwise the vessel's own sites
                    // are used with the override pattern.
                    if(ScanPatternOverrideImageSites != null){
                        Vessel.DrawScanPattern(e.Graphics, ScanPatternOverride, AvailableSectors, false, ScanPatternOverrideImageSites, _vesselPainter);
                    }else{
                        Vessel.DrawScanPattern(e.Graphics, ScanPatternOverride, AvailableSectors, false, this.Vessel.ImageSites, _vesselPainter);
                    }
                }
                else if (Vessel.ScanPattern() != null)
                {
                    // A vessel without a scan pattern has no image sites and draws no pattern.
                    Vessel.DrawScanPattern(e.Graphics, Vessel.ScanPattern(), AvailableSectors, false, this.Vessel.ImageSites, _vesselPainter);
                }

                // The world transform is kept so it can be restored after the band is drawn in raw
                // pixel coordinates.
                Matrix save = e.Graphics.Transform;
                if (AllowRubberBandSelection && selection != Rectangle.Empty)
                {
                    // The band is stored in client pixels, so it must be drawn without the world
                    // transform.
                    e.Graphics.ResetTransform();
                    // DrawRectangle does not draw rectangles with negative size, so the drag
                    // rectangle is normalised first. For example, (50,40,-20,-10) becomes
                    // (30,30,20,10).
                    var rect = GetPositiveRectangle(selection);
                    e.Graphics.DrawRectangle(selectionPen, rect);
                }

                //if the vessel is a 1-event type and we aren't using this selection
                //in the scanpattern, show selected swells with the noselector / allwellselection brush
                //instead of the selectedsectorcolor brush
                if (Vessel.AcquisitionType().AllWell && !IsScanPatternManagerUse)
                {
                    // The world transform is restored so the all-well selection lines up with the
                    // wells drawn above.
                    e.Graphics.Transform = save;
                    //Paint the selected sectors in the SelectedSectorsColor property
                    foreach (Swell s in selectedSwells)
                    {
                        _vesselPainter.DrawAllWellSelection(e.Graphics, s, SelectedSectorColor, Vessel.VesselType());
                    }
                }
            }
            catch (Exception x)
            {
                SnTrace.WriteLine(x);
                // The exception is logged and then rethrown, so paint failures still surface to
                // the caller.
                throw;
            }
        }
        private Rectangle GetPositiveRectangle(Rectangle rectangle)
        {
            // Non-negative rectangles are returned unchanged.
            if (rectangle.Width < 0 || rectangle.Height < 0)
            {
                var x = rectangle.Location.X;
                var y = rectangle.Location.Y;
                var width = rectangle.Width;
                var height = rectangle.Height;
                if (width < 0)
                {
                    x += width;
                    width *= -1;
                }
                if (height < 0)
                {
                    y += height;
                    height *= -1;
                }

                 return new Rectangle(x, y, width, height);
            }
            return rectangle;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets / sets a setting to allow rubber band selection.
        /// </summary>
        [Description("Allows left-click and drag to select multiple wells in the indicated rectangle")]
        [Browsable(true), DefaultValue(true)]
        public bool AllowRubberBandSelection { get; set; }
        #endregion

    }
}
