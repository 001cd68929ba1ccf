/*
 * Acts as a temporary chip selector over an image: a fixed-size rectangle centered on Location,
 * drawn by a ChippingMarkShape with OK and Cancel buttons. The host forwards mouse down, move, up
 * and click events to it. Presses and hover are passed on to the shape. A release or click over OK
 * raises ChipCreated with the integer chip rectangle, and one over Cancel raises ChipCancelled.
 */
using System;
using System.Drawing;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Drawing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ImageChipping.Drawing;
using Solletra.IncuCyte.Models.Domain.Images.Polygons;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageChipping
{
    public class ChippingMark : PolygonImageMark
    {
        /// <summary>
        /// Both events start with an empty handler, so raising them with no subscriber does not
        /// throw a null reference.
        /// </summary>
        public event Action<Rectangle> ChipCreated = (r) => { };

        public event Action ChipCancelled = () => { };

        public ChippingMark(PointF location, User user, Swell swell, SwellSite site,
                            float micronsPerPixel, Size standardChipSize)
        {
            Location = location;
            User = user;
            Swell = swell;
            Site = site;
            _mark = new ChippingMarkShape();
            Visible = true;
            SizePixels = standardChipSize;
            // Dividing microns per pixel by 1000 gives millimetres per pixel: 1.5 µm/px and a 400
            // x 300 px chip give 0.0015 mm/px and a 0.6 x 0.45 mm MarkSize_MM.
            float scaleInMmPerMicron = micronsPerPixel / 1000f;
            float width = SizePixels.Width * scaleInMmPerMicron;
            float height = SizePixels.Height * scaleInMmPerMicron;
            MarkSize_MM = new SizeF(width, height);
        }

        public SizeF SizePixels { get; private set; }

        #region Mark Specific methods
        /// <summary>
        /// The constructor assigns a chipping shape to the inherited _mark, so this throws only if
        /// _mark is later replaced with another shape type.
        /// </summary>
        private ChippingMarkShape Mark
        {
            get
            {
                var chippingShape = this._mark as ChippingMarkShape;
                if (chippingShape == null)
                {
                    throw new UnexpectedCaseException("Chipping Mark shoule never have a shape that is not a chipping mark");
                }

                return chippingShape;
            }
        }

        public void MouseClick(PointF pt)
        {
            this.HandleMouseButtonUpOrClick(pt);
        }

        /// <summary>
        /// The shape clears and recomputes both pressed flags from this point, so the result is
        /// true only when the press lands on OK or Cancel.
        /// </summary>
        public bool MouseDown(PointF pt)
        {
            this.Mark.MouseDown(pt);
            if (this.Mark.ChipButtonPressed || this.Mark.CancelButtonPressed)
            {
                return true;
            }
            return false;
        }

        public void MouseUp(PointF pt)
        {
            this.HandleMouseButtonUpOrClick(pt);
        }

        /// <summary>
        /// Hit tests use the button locations from the last paint. OK is checked first, and its
        /// pressed flag is cleared before the event so the next paint shows it released. A point on
        /// neither button does nothing.
        /// </summary>
        private void HandleMouseButtonUpOrClick(PointF pt)
        {
            if (this.Mark.ChipButtonContainsPoint(pt))
            {
                this.Mark.ChipButtonPressed = false;
                this.CreateChip();
                return;
            }

            if (this.Mark.CancelButtonContainsPoint(pt))
            {
                this.Mark.CancelButtonPressed = false;
                this.ChipCancelled();
                return;
            }
        }

        public void CreateChip()
        {
            // Centers the chip on Location and truncates with int casts: Location (100.7, 50.2)
            // with a 64 x 48 size gives Rectangle (68, 26, 64, 48), while MarkBounds keeps the
            // unrounded floats.
            Point point = new Point((int)(this.Location.X - (this.SizePixels.Width / 2f)), (int)(this.Location.Y - (this.SizePixels.Height / 2f)));
            Rectangle chipRectangle = new Rectangle(point, new Size((int)this.SizePixels.Width, (int)this.SizePixels.Height));
            this.ChipCreated(chipRectangle);
        }

        public void MouseMove(PointF pt, bool buttonPressed)
        {
            Mark.MouseMove(pt, buttonPressed);
        }

        public RectangleF MarkBounds
        {
            get
            {
                float x = this.Location.X - (this.SizePixels.Width / 2);
                float y = this.Location.Y - (this.SizePixels.Height / 2);
                return new RectangleF(x, y, this.SizePixels.Width, this.SizePixels.Height);
            }
        }

        #endregion

        public override string MarkTypeDescription
        {
            get { return "Chipping Mark"; }
        }

        /// <summary>
        /// A chip selector only raises ChipCreated or ChipCancelled; it is never stored as a mark.
        /// </summary>
        public override void Delete(int vesselID, IImageMarkApi api) { throw new NotSupportedException(); }

        public override void Save(ScanVesselImageStackIdentifier id, IImageMarkApi api) { throw new NotSupportedException(); }

        public override void UpdateMark(int vesselID, IImageMarkApi api) { throw new NotSupportedException(); }
    }
}
