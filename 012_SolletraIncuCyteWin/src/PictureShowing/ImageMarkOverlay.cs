/*
 * Draws image marks over a picture box and passes mouse, cursor, context-menu and tooltip requests
 * for those marks to a marking-tools helper. ImageMarkOverlay keeps the selected mark and a scale
 * factor. Each draw updates that factor from changes in units per pixel, and the helper's hit
 * tests receive it. The helper also serves as the drawing provider, which supplies the marks, the
 * image size and a status message. An overlay from CreateStaticVersion has only a drawing
 * provider, so only its drawing path has what it needs. The menu item classes each hold one mark
 * and raise an event with it when clicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Solletra.Win.PictureShowing.Interfaces;
using Solletra.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.Imaging.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using DevExpress.XtraBars;
using Solletra.Win.PictureShowing;

namespace Solletra.IncuCyte.Win.PictureShowing
{
    public class ImageMarkOverlay : IUserInputPictureboxOverlay
    {
        /// <summary>
        /// The mark drawn last and highlighted. It is set only from outside, through
        /// SetSelectedCountingMark, and may be null.
        /// </summary>
        private BaseImageMark Selected { get; set; }
        /// <summary>
        /// A negative value means no draw has happened yet, so the first draw leaves Factor alone.
        /// </summary>
        private float LastUnitsPerPixel = -1;
        /// <summary>
        /// Ratio of the previous units per pixel to the current one at the most recent change. It
        /// keeps that value while units per pixel stay the same. For example, going from 2 to 0.5
        /// gives 4.
        /// </summary>
        private float Factor = 1;

        private IImageMarkDrawingProvider _markDrawingProvider;
        private ImageMarkingToolsControlHelper _markingTools;

        #region IPictureBoxDrawingProvider Members

        public PictureBoxDrawingProviderPriority Priority
        {
            get
            {
                return PictureBoxDrawingProviderPriority.Overlay;
            }
        }

        public short DrawPriority
        {
            get
            {
                return 50;
            }
        }

        private ImageMarkOverlay(IImageMarkDrawingProvider provider)
        {
            _markDrawingProvider = provider;
        }

        /// <summary>
        /// The helper is cast to the drawing provider, so one object supplies the marks and also
        /// handles the input.
        /// </summary>
        public ImageMarkOverlay(ImageMarkingToolsControlHelper markingTools)
            : this((IImageMarkDrawingProvider)markingTools)
        {
            _markingTools = markingTools;
        }

        /// <summary>
        /// Uses the screen destination rectangle as the crop.
        /// </summary>
        public void Draw(Graphics graphics, bool finalDraw, Font font, RectanglePair imageViewportToScreenViewport,
            double scaleFactorOverall, bool imageSpaceFlippedAlongXYAxis, float unitsPerPixel)
        {
            Draw(graphics, finalDraw, font, imageViewportToScreenViewport, scaleFactorOverall, imageSpaceFlippedAlongXYAxis, unitsPerPixel,
                imageViewportToScreenViewport.DestinationRect);
        }

        public void Draw(Graphics graphics, bool finalDraw, Font font, RectanglePair imageViewportToScreenViewport,
            double scaleFactorOverall, bool imageSpaceFlippedAlongXYAxis, float unitsPerPixel, RectangleF crop)
        {
       
            // Image bounds in pixel coordinates, anchored at the origin, handed to every mark's
            // Draw.
            RectangleF bounds = new RectangleF(new PointF(0, 0), _markDrawingProvider.CurrentImageSizePixels);

            if (LastUnitsPerPixel > 0 && LastUnitsPerPixel != unitsPerPixel)
            {
                Factor = LastUnitsPerPixel / unitsPerPixel;
            }

            LastUnitsPerPixel = unitsPerPixel;

            IEnumerable<BaseImageMark>
                all = _markDrawingProvider.ImageMarksForCurrent;

            IEnumerable<BaseImageMark>
                selected = all.Where(m => CompareImageMarks(m, Selected));

            foreach (var m in all)
            {
                // The comparison is by reference. With the overlay disabled, every mark, including
                // Selected, is drawn unselected.
                if (m != Selected || !OverlayEnabled)
                {
                    m.Draw(graphics, scaleFactorOverall, imageSpaceFlippedAlongXYAxis,imageViewportToScreenViewport, Factor, unitsPerPixel, false, OverlayEnabled, bounds,crop);
                }
            }

            // Selected is drawn after the others so it sits on top. It is drawn only if a mark
            // with the same type and ID is in the current image's list, so a selection left over
            // from another image is not drawn.
            if (Selected != null && selected.Count() > 0 && OverlayEnabled)
            {
                Selected.Draw(graphics, scaleFactorOverall, imageSpaceFlippedAlongXYAxis, imageViewportToScreenViewport, Factor, unitsPerPixel, true, OverlayEnabled,
                    bounds, crop);
            }

            if (OverlayEnabled)
            {
                DrawMessage(graphics, font, imageViewportToScreenViewport);
            }
        }

        /// <summary>
        /// Marks match by runtime type and ID, not by reference, so a different instance of the
        /// same mark still counts as selected.
        /// </summary>
        private bool CompareImageMarks(BaseImageMark left, BaseImageMark right)
        {
            bool value = false;

            if (left.GetType() == right.GetType() && left.ID == right.ID)
            {
                value = true;
            }

            return value;
        }


        /// <summary>
        /// Puts the status message in the bottom-right corner, 35 px in from the destination edges,
        /// over a rounded dark background. A null message draws nothing.
        /// </summary>
        private void DrawMessage(Graphics graphics, Font font, RectanglePair imageViewportToScreenViewport)
        {
            string message = _markDrawingProvider.GetMessageForMarkingState();

            if (message == null)
            {
                return;
            }

            var size = graphics.MeasureString(message, font);

            PointF pt = new PointF(imageViewportToScreenViewport.DestinationRect.Width - size.Width - 35,
                imageViewportToScreenViewport.DestinationRect.Height - size.Height -35);

            // Background height is the text height plus 3 px above and below. For text measuring
            // 100×13: interval = 19, inty = 9 + 100 + 9 = 118 (integer halves), and the box starts
            // 9 px left of and 3 px above the text.
            int interval = (Int32)(3 + size.Height + 3);

            var inty = (Int32)(interval / 2 + size.Width + interval / 2);

            //draw the circle
            var rp = new Point((int)(pt.X - interval / 2),
                           (int)(pt.Y - 3));

            Size circleSize = new Size(inty,
                 interval);

            // Alpha 160 makes the black background partly see-through.
            using (var brush = new SolidBrush(Color.FromArgb(160, Color.Black)))
            {
                GraphicsHelper.FillRoundedRectangle(graphics, brush, new Rectangle(rp, circleSize));
            }

            using (Brush b = new SolidBrush(IncuCyteConstants.ImageMarking.OverlayFontColor))
            {
                graphics.DrawString(message, font, b, pt);
            }
        }

        /// <summary>
        /// Only the point and the scaled bounds reach the helper. The flip and viewport arguments
        /// are unused, and Selected is passed even when null.
        /// </summary>
        public void MoveSelectedMark(PointF p, bool imageSpaceFlippedAlongXYAxis, RectanglePair imageViewportToScreenViewport, RectangleF scaledImageBounds)
        {
            _markingTools.MoveMark(Selected, p, scaledImageBounds);
        }

        public bool OverlayEnabled { get; set; }

        public Cursor GetCursorOverlayActive()
        {
            return _markingTools.MarkingCursor;
        }

        public bool IsMarkToolEnabled
        {
            get
            {
                return _markingTools.MarkingCursor != null;
            }
        }

        public bool IsEditableLayer
        {
            get
            {
                return !_markingTools.IsArchive;
            }
        }

        public void ShowCannotEditMessage(IWin32Window owner)
        {
            if (Selected == null)
            {
                return;
            }

            var messageService = ServiceContainer
                                     .Default
                                     .GetRequiredService<IVesselViewMessageService>();

            messageService.CannotEditImageMarks(owner, Selected);
        }

        public bool MouseMove(PointF pt, bool flipped, RectanglePair rectangles, RectangleF scaledImageBounds)
        {
            MoveSelectedMark(pt, flipped, rectangles, scaledImageBounds);
            // Always reports the move as handled.
            return true;
        }

        public bool MouseDown(PointF pt, bool flipped, RectanglePair rectangles)
        {
            return _markingTools.HandleOverlayMouseDown(pt, flipped, rectangles, Factor);
        }

        /// <summary>
        /// Ends a move on the selected mark. Returns false whether or not a mark is selected.
        /// </summary>
        public bool MouseUp(PointF pt, bool flipped, RectanglePair rectangles, RectangleF scaledImageBounds)
        {
            if (Selected == null)
            {
                return false;
            }

            _markingTools.MoveMarkEnd(Selected);
            return false;
        }

        public bool MouseClick(PointF pt, bool flipped, RectanglePair rectangles, RectangleF scaledImageBounds)
        {

            // Clicks outside the image, or outside its inscribed circle for circular wells, are
            // ignored but still reported as handled.
            if (IsPointInImageBounds(pt, scaledImageBounds))
            {
                _markingTools.HandleOverlayMouseClick(pt, flipped, rectangles, Factor);//this can reset selected mark!
            }

            return true;
        }

        public bool IsPointGrabable(PointF pt, bool flipped, RectanglePair rectangles)
        {
            // On an archive layer, no point is grabbable.
            if (!IsEditableLayer)
            {
                return false;
            }

            return _markingTools.IsPointGrabable(pt, flipped, rectangles, Factor);
        }

        public void RefreshContextMenuForPoint(BarManager barManager, PopupMenu contextMenu, PointF pt, bool flipped, RectanglePair rectangles)
        {
            _markingTools.RefreshContextMenuForPoint(barManager, contextMenu, pt, flipped, rectangles, Factor);
        }

        public string BuildTooltipForPoint(PointF pt, bool flipped, RectanglePair rectangles)
        {
            return _markingTools.BuildTooltipForPoint(pt, flipped, rectangles, Factor);
        }

        public Cursor GetCursorOverlayPointGrabable()
        {
            return _markingTools.MarkGrabableCursor;
        }

        public Cursor GetCursorOverlayOverlayMoving()
        {
            return _markingTools.MarkMovingCursor;
        }

        #endregion

        /// <summary>
        /// Uses the ellipse inscribed in the bounds when the helper reports a circular well type
        /// and the acquisition type is whole-well. Otherwise it uses the rectangle, whose Contains
        /// includes the left and top edges but not the right and bottom.
        /// </summary>
        private bool IsPointInImageBounds(PointF p, RectangleF bounds)
        {
            if (_markingTools.IsCircularSwellType && _markingTools.AcquisitionType.ToAcquisitionType().AllWell)
            {
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

                path.AddEllipse(bounds);
                path.CloseAllFigures();

                return path.IsVisible(p);
            }
            else
            {
                return bounds.Contains(p);
            }
        }

        /// <summary>
        /// Called from outside, for example by the helper after a click. Passing null clears the
        /// selection.
        /// </summary>
        public void SetSelectedCountingMark(BaseImageMark mark)
        {
            Selected = mark;
        }

       
        public static ImageMarkOverlay CreateStaticVersion(ImageMarkExportProvider prov)
        {
            return new ImageMarkOverlay(prov);
        }
    }

    /// <summary>
    /// Context-menu item bound to one mark. Clicking it raises DeleteClicked with that mark.
    /// </summary>
    public class DeleteImageMarkMenuItem : BarButtonItem
    {
        private BaseImageMark _mark;
        /// <summary>
        /// Starts with an empty handler, so Invoke works with no subscribers.
        /// </summary>
        public event Action<BaseImageMark> DeleteClicked = a => { };

        public DeleteImageMarkMenuItem(BaseImageMark mark, BarManager barManager, string text)
            : base(barManager, text)
        {
            _mark = mark;
        }

        protected override void OnClick(BarItemLink link)
        {
            DeleteClicked.Invoke(_mark);
        }
    }

    public class SetCountingMarkStartTimeMenuItem : BarButtonItem
    {
        private VesselImageMark _mark;
        public event Action<VesselImageMark> SetStartClicked = a => { };

        public SetCountingMarkStartTimeMenuItem(VesselImageMark mark, BarManager barManager)
            : base(barManager, "Set POI Start Time")
        {
            _mark = mark;
        }

        protected override void OnClick(BarItemLink link)
        {
            SetStartClicked.Invoke(_mark);
        }
    }

    public class SetCountingMarkEndTimeMenuItem : BarButtonItem
    {
        private VesselImageMark _mark;
        public event Action<VesselImageMark> SetEndClicked = a => { };

        public SetCountingMarkEndTimeMenuItem(VesselImageMark mark, BarManager barManager)
            : base(barManager, "Set POI End Time")
        {
            _mark = mark;
        }

        protected override void OnClick(BarItemLink link)
        {
            SetEndClicked.Invoke(_mark);
        }
    }

    public class SetCountingMarkClearTimeMenuItem : BarButtonItem
    {
        private VesselImageMark _mark;

        public event Action<VesselImageMark> SetClearClicked = a => { };

        public SetCountingMarkClearTimeMenuItem(VesselImageMark mark, BarManager barManager)
            : base(barManager, "Clear Times")
        {
            _mark = mark;
            // Enabled only when the mark has a start time, an end time or both.
            this.Enabled = _mark.MarkStartTime != null || _mark.MarkEndTime != null;
        }

        protected override void OnClick(BarItemLink link)
        {
            SetClearClicked.Invoke(_mark);
        }
    }

}
