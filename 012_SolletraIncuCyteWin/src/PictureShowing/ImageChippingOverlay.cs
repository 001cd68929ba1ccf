/*
 * Lets the user place an image chip mark on a picture box. Mouse events are ignored unless
 * OverlayEnabled is set; otherwise they go to the mark held by the chipping drawing provider,
 * either mapped through PointMapper into the mark's own handlers or as a whole-mark move through
 * the provider's MoveMark. MouseDown chooses which path later MouseMove calls take by recording
 * whether the press hit the mark (_selected) and whether the mark's handler accepted it
 * (_mouseDownOnButton); MouseUp clears both. Draw compares units-per-pixel between calls to derive
 * a Factor that is shared with the hit tests. Two grab cursors are loaded once from resources and
 * shared by all instances.
 */
using System.Drawing;
using System.Windows.Forms;
using Solletra.Diagnostics;
using DevExpress.Mvvm;
using Solletra.Drawing;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Win.Imaging.ImageCollections.ImageChipping;
using Solletra.IncuCyte.Win.Properties;
using DevExpress.XtraBars;
using Solletra.Win.PictureShowing.Interfaces;
using Solletra.Win.PictureShowing;

namespace Solletra.IncuCyte.Win.PictureShowing
{
    public class ImageChippingOverlay : IUserInputPictureboxOverlay
    {
        /// <summary>
        /// Source of the mark, the current image size and the move logic; every input handler and
        /// Draw goes through it.
        /// </summary>
        private readonly ImageChippingDrawingProvider _chippingProvider;

        /// <summary>
        /// True while a press that started inside the mark is held; it makes MouseMove move the
        /// whole mark instead of forwarding the move to the mark's handler.
        /// </summary>
        private bool _selected;
        /// <summary>
        /// True when the last MouseDown was accepted by the mark's own MouseDown handler; it is
        /// passed to Mark.MouseMove and decides whether MouseUp is forwarded.
        /// </summary>
        private bool _mouseDownOnButton;

        //{{ IPictureBoxDrawingProvider
        public PictureBoxDrawingProviderPriority Priority { get { return PictureBoxDrawingProviderPriority.MainBoxDrawingStack; } }

        public short DrawPriority { get { return 90; } }

        public void Draw(System.Drawing.Graphics graphics, bool finalDraw, System.Drawing.Font font, Solletra.Drawing.RectanglePair imageViewportToScreenViewport,
        double scaleFactorOverall, bool imageSpaceFlippedAlongXYAxis, float unitsPerPixel)
        {
            // Passes the destination viewport rectangle as the crop argument of the private
            // overload.
            Draw(graphics, finalDraw, font, imageViewportToScreenViewport,  scaleFactorOverall, imageSpaceFlippedAlongXYAxis, unitsPerPixel, imageViewportToScreenViewport.DestinationRect);
        }
        //}} IPictureBoxDrawingProvider

        public bool OverlayEnabled { get; set; }

        //{{ IPictureBoxOverlay
        public Cursor GetCursorOverlayActive()
        {
            return Cursors.Default;
        }

        public bool IsMarkToolEnabled { get { return OverlayEnabled; } }

        public bool IsEditableLayer { get { return OverlayEnabled; } }
        //}} IPictureBoxOverlay

        //{{ IUserInputPictureboxOverlay
        public bool MouseMove(PointF pt, bool flipped, RectanglePair rectangles, RectangleF scaledImageBounds)
        {
            if ( OverlayEnabled == false ) return false;

            // Maps the point from SourceRect to DestinationRect of the pair, the same mapping used
            // for every call into the mark's own mouse handlers.
            var imageLoc = PointMapper.MapPoint(pt, rectangles.SourceRect, rectangles.DestinationRect);

            // Without a held selection the move goes to the mark's handler with the button state.
            // With one, the raw unmapped point and scaledImageBounds go to the provider's
            // MoveMark.
            if ( _selected == false )
            {
                _chippingProvider.Mark.MouseMove(imageLoc, _mouseDownOnButton);
            }
            else
            {
                _chippingProvider.MoveMark(pt, scaledImageBounds);
            }

            return true; //stop here
        }

        public bool MouseDown(PointF pt, bool flipped, RectanglePair rectangles)
        {
            if ( OverlayEnabled == false ) return false;

            // The hit test uses the unmapped point and the Factor from the last Draw, and its
            // result decides whether later moves drag the mark.
            _selected = _chippingProvider.Mark.ContainsLocation(pt, flipped, rectangles, Factor);

            // The provider is told of every press while the overlay is enabled, whether or not the
            // press hit the mark.
            _chippingProvider.HandleMouseDown(pt, flipped, rectangles, Factor);

            // If the mark's own handler accepts the mapped point, the press is reported as handled
            // regardless of _selected. Otherwise the result is whether the press hit the mark.
            if ( _chippingProvider.Mark.MouseDown(PointMapper.MapPoint(pt, rectangles.SourceRect, rectangles.DestinationRect)) )
            {
                _mouseDownOnButton = true;
                return true;
            }

            _mouseDownOnButton = false;
            return _selected;
        }

        public bool MouseUp(PointF pt, bool flipped, RectanglePair rectangles, RectangleF scaledImageBounds)
        {
            // The drag state is cleared before the enabled check, so disabling the overlay during
            // a drag cannot leave _selected set.
            _selected = false;
            if ( OverlayEnabled == false ) return false;

            // Only a press that the mark accepted gets a matching MouseUp, mapped the same way as
            // in MouseDown.
            if ( _mouseDownOnButton )
            {
                var imageLoc = PointMapper.MapPoint(pt, rectangles.SourceRect, rectangles.DestinationRect);
                _chippingProvider.Mark.MouseUp(imageLoc);
            }

            _mouseDownOnButton = false;
            return false; // let default routines handle this as well
        }

        public bool MouseClick(PointF pt, bool flipped, RectanglePair rectangles, RectangleF scaledImageBounds)
        {
            if ( OverlayEnabled == false ) return false;

            // A click ends any tracked press before the mark handles the click.
            _mouseDownOnButton = false;
            _chippingProvider.Mark.MouseClick(PointMapper.MapPoint(pt, rectangles.SourceRect, rectangles.DestinationRect));
            return true;
        }

        public bool IsPointGrabable(PointF pt, bool flipped, RectanglePair rectangles)
        {
            if ( OverlayEnabled == false )
            {
                return false;
            }
            // Uses the same hit test and Factor as MouseDown, so the grab cursor shows exactly
            // where a press would set _selected.
            return _chippingProvider.Mark.ContainsLocation(pt, flipped, rectangles, Factor) && IsEditableLayer;
        }

        /// <summary>
        /// This overlay adds no context menu entries, and BuildTooltipForPoint below gives no
        /// tooltip.
        /// </summary>
        public void RefreshContextMenuForPoint(BarManager barManager, PopupMenu contextMenu, PointF pt, bool flipped, RectanglePair rectangles)
        {
        }

        public string BuildTooltipForPoint(PointF pt, bool flipped, RectanglePair rectangles)
        {
            return null;
        }
        //}} IUserInputPictureboxOverlay

        public Cursor GetCursorOverlayPointGrabable()
        {
            return CursorOverlayPointGrabable;
        }

        public Cursor GetCursorOverlayOverlayMoving()
        {
            return CursorOverlayOverlayMoving;
        }

        /// <summary>
        /// Static cache shared by every instance and built from the embedded cursor resource on
        /// first request; the moving cursor below works the same way.
        /// </summary>
        private static Cursor _CursorOverlayPointGrabable;
        private Cursor CursorOverlayPointGrabable
        {
            get
            {
                if (_CursorOverlayPointGrabable == null)
                {
                    var ms = new System.IO.MemoryStream(Resources.Cursor_Grab);
                    _CursorOverlayPointGrabable = new Cursor(ms);
                    ms.Dispose();
                }
                return _CursorOverlayPointGrabable;
            }
        }//CursorOverlayPointGrabable


        private static Cursor _CursorOverlayOverlayMoving;
        private Cursor CursorOverlayOverlayMoving
        {
            get
            {
                if (_CursorOverlayOverlayMoving == null)
                {
                    var ms = new System.IO.MemoryStream(Resources.Cursor_Grabbing);
                    _CursorOverlayOverlayMoving = new Cursor(ms);
                    ms.Dispose();
                }
                return _CursorOverlayOverlayMoving;
            }
        }//CursorOverlayOverlayMoving

        /// <summary>
        /// Units-per-pixel seen by the previous Draw. The value -1 means nothing has been drawn
        /// yet, so the first Draw never changes Factor.
        /// </summary>
        private float LastUnitsPerPixel = -1;
        /// <summary>
        /// Ratio of the previous to the current units-per-pixel, passed to the mark for hit tests
        /// and drawing. It stays 1 until units-per-pixel changes between draws.
        /// </summary>
        private float Factor = 1;

        public ImageChippingOverlay(ImageChippingDrawingProvider chippingProvider)
        {
            _chippingProvider = chippingProvider;
        }


        private void Draw(System.Drawing.Graphics graphics, bool finalDraw, System.Drawing.Font font, Solletra.Drawing.RectanglePair imageViewportToScreenViewport,
            double scaleFactorOverall, bool imageSpaceFlippedAlongXYAxis, float unitsPerPixel, RectangleF crop)
        {
            if ( OverlayEnabled == false )
            {
                return;
            }

            // Whole-image rectangle in pixels with its origin at 0,0.
            var rect = new RectangleF(new PointF(0, 0), _chippingProvider.CurrentImageSizePixels);

            // Example: previous 2.0 and now 0.5 gives Factor 4. An unchanged value keeps the last
            // Factor rather than resetting it to 1.
            if ( LastUnitsPerPixel > 0 && LastUnitsPerPixel != unitsPerPixel )
            {
                Factor = LastUnitsPerPixel / unitsPerPixel;
            }

            LastUnitsPerPixel = unitsPerPixel;

            // The mark is always drawn as selected, and the enabled flag passed here is true
            // because of the early return.
            _chippingProvider.Mark.Draw(graphics, scaleFactorOverall, imageSpaceFlippedAlongXYAxis, imageViewportToScreenViewport, Factor, unitsPerPixel, selected: true, OverlayEnabled, rect, crop);
        }

        public void CenterChipInViewport(RectanglePair rectangles)
        {
            if ( OverlayEnabled == false ) return;

            // Takes the center of DestinationRect and maps it from DestinationRect into
            // SourceRect, the reverse of the mouse handlers' mapping. For example, DestinationRect
            // (10,20,100,50) gives the center (60,45) before mapping.
            var center = PointMapper.MapPoint(new PointF(rectangles.DestinationRect.X + rectangles.DestinationRect.Width / 2, rectangles.DestinationRect.Y + rectangles.DestinationRect.Height / 2), rectangles.DestinationRect, rectangles.SourceRect);
            _chippingProvider.Mark.MoveMark(center);
            // The mark stays at the new location even when the provider rejects it; the caller
            // learns of this only through the exception.
            if ( _chippingProvider.IsValidateChipLocation == false )
            {
                throw new CannotCreateChipHereException();
            }
        }

        public void ShowCannotEditMessage(IWin32Window owner)
        {
            // Resolves the message service from the default container, preferring a local
            // registration, and has it report that the current mark cannot be edited.
            ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>(ServiceSearchMode.PreferLocal).CannotEditImageMarks(owner, _chippingProvider.Mark);
        }
    }
}
