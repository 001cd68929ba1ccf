/*
 * Base for marks a user places on an image. It keeps the mark's location, drag point, size,
 * visibility, owner and the Swell and SwellSite it belongs to, and leaves drawing, hit testing,
 * tooltips and saving through IImageMarkApi to subclasses. Draw scales Location by a unit factor
 * and hands it to DrawMark, and the public ContainsLocation scales a point the same way, maps it
 * and asks the subclass's hit test. Dragging needs DragLocation set to the pointer position before
 * the first MoveMark call, because each move adds only the pointer delta since the previous
 * DragLocation.
 */
using System;
using Solletra.Drawing;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using Solletra;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageMarking
{
    /// <summary>
    /// A single mark that the user has placed on an image.
    /// </summary>
    public abstract class BaseImageMark
    {
        protected abstract void DrawMark(Graphics g, PointF locationImage, bool selected, double zoomLevel, float unitsPerPixel, bool enabled, RectangleF fullImageRectPixels, RectanglePair imageViewportToScreenViewport, RectangleF crop);

        protected abstract bool ContainsLocation(PointF mappedLocation);

        public void MoveMark(PointF newLocation)
        {
            // Translating by Location and then transforming the delta yields Location +
            // (newLocation - DragLocation). For example, Location (10,10), DragLocation (5,5) and
            // newLocation (8,4) move the mark to (13,9).
            Matrix matrix = new Matrix();
            var dragUnflipped = new PointF(newLocation.X - DragLocation.X, newLocation.Y - DragLocation.Y);
            matrix.Translate(Location.X, Location.Y);
            PointF[] newpoints = { dragUnflipped };
            matrix.TransformPoints(newpoints);

            Location = newpoints[0];
            // Storing the new pointer position makes the next call apply only the further
            // movement.
            DragLocation = newLocation;
        }

        public abstract string BuildTooltip();

        public abstract string MarkTypeDescription { get; }

        [Browsable(false)]
        public PointF Location { get; protected set; }

        /// <summary>
        /// Draw the mark.
        /// </summary>
        public void Draw(Graphics g, double zoomLevel, bool imageSpaceFlippedAlongXYAxis, RectanglePair imageViewportToScreenViewport, float unitFactor, float unitsPerPixel, bool selected, bool enabled, RectangleF fullImageRectPixels, RectangleF crop)
        {
            // Hidden marks draw nothing.
            if (!this.Visible) { return; }
            var loc = new PointF(Location.X * unitFactor, Location.Y * unitFactor);
            // Anti-aliasing stays switched on for the caller's Graphics after this method returns.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawMark(g, loc, selected, zoomLevel, unitsPerPixel, enabled, fullImageRectPixels, imageViewportToScreenViewport, crop);
        }

        protected virtual void ImageMarkChangedThroughContextMenu()
        {
            this.ImageMarkChangedWithContextMenu();
        }

        /// <summary>
        /// The event starts with an empty handler that outside code cannot unsubscribe, so it is
        /// raised without a null check.
        /// </summary>
        public event Action ImageMarkChangedWithContextMenu = () => { };

        public bool ContainsLocation(PointF p, bool imageSpaceFlippedAlongXYAxis, RectanglePair imageViewportToScreenViewport, float unitFactor)
        {
            // The point is scaled by unitFactor the same way Draw scales Location, then mapped
            // into viewport coordinates before the subclass tests it.
            var mappedLoc = GetMappedLocation(new PointF(p.X * unitFactor, p.Y * unitFactor), imageSpaceFlippedAlongXYAxis, imageViewportToScreenViewport);
            return ContainsLocation(mappedLoc);
        }

        public PointF GetMappedLocation(PointF location, bool imageSpaceFlippedAlongXYAxis, RectanglePair rectanglePair)
        {
            var actualLocation = location;

            if (imageSpaceFlippedAlongXYAxis)
            {
                // When flipped, the given location is swapped along the XY axis.
                actualLocation = new PointF(location.Y, location.X);
            }

            // The point is mapped from the pair's SourceRect to its DestinationRect.
            return PointMapper.MapPoint(actualLocation, rectanglePair.SourceRect, rectanglePair.DestinationRect);
        }

        [Browsable(false)]
        public SizeF MarkSize_MM { get; protected set; }

        [Browsable(false)]
        public int ID { get; set; }

        [Browsable(false)]
        public bool Visible { get; set; }

        public void ShowHideMark(object obj, EventArgs args)
        {
            // Toggles visibility and raises the change event; the object and EventArgs parameters
            // only match an event-handler signature and are not read.
            Visible = !Visible;
            this.ImageMarkChangedThroughContextMenu();
        }

        public User User { get; protected set; }

        public abstract void Delete(int vesselID, IImageMarkApi _api);
        public abstract void Save(ScanVesselImageStackIdentifier id, IImageMarkApi _api);
        public abstract void UpdateMark(int vesselID, IImageMarkApi _api);

        [Browsable(false)]
        public PointF DragLocation { get; set; }

        public Swell Swell { get; protected set; }

        [Browsable(false)]
        public SwellSite Site { get; protected set; }

        public bool MarkedForDeleteInGrid { get; set; }

        public bool CanEditMarks(User currUser)
        {
            // Editing needs the CanEditImageMarks permission plus either ownership of the mark
            // (the same user ID) or admin level. A null currUser or User throws here.
            return currUser.PermissionLevel.CanEditImageMarks && (currUser.ID == User.ID || currUser.PermissionLevel.IsAdmin);
        }

    }
}
