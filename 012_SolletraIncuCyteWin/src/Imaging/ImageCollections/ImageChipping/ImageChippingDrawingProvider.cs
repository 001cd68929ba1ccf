using System;
using System.Drawing;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ImageChipping;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.PictureShowing;

namespace Solletra.IncuCyte.Win.Imaging.ImageCollections.ImageChipping
{
    /// <summary>
    /// Draws chips in a defined size.
    /// </summary>
    public class ImageChippingDrawingProvider
    {
        /// <summary>
        /// When chip is created.
        /// </summary>
        public event Action<AddProcDefImageStackChip> ChipCreated = delegate { };

        /// <summary>
        /// Occurs when chip is cancelled.
        /// </summary>
        public event Action ChipCancelled = delegate { };

        private ScanVesselImageStackIdentifier _identifier;

        /// <summary>
        /// Loads the context and places a chip mark in the center of the image.
        /// </summary>
        public void LoadContext(ScanVesselImageStackIdentifier identifier, Size imageSizePixels, float imageMicronsPerPixel, User user, bool isSwellCircular, ImageSize chipSize)
        {
            _identifier = identifier;
            this.IsCircularSwellType = isSwellCircular;
            this.CurrentImageSizePixels = imageSizePixels;

            // Integer division centers the mark, so a width of 1281 gives 640. A new mark replaces
            // any earlier one on each load.
            this.Mark = new ChippingMark(new PointF(imageSizePixels.Width / 2, imageSizePixels.Height / 2), user, identifier.Swell, identifier.SwellSite, imageMicronsPerPixel, chipSize.Size_pixels);

            // A chip larger than the image cannot fit even when centered. The check runs after
            // Mark is assigned, so Mark already holds the rejected mark when this throws. No
            // handlers get attached to it.
            if ((this.Mark.MarkBounds.Left < 0) || (this.Mark.MarkBounds.Top < 0) || (this.Mark.MarkBounds.Right > CurrentImageSizePixels.Width) || (this.Mark.MarkBounds.Bottom > CurrentImageSizePixels.Height))
            {
                throw new CannotCreateChipHereException();
            }

            this.Mark.DragLocation = new PointF(imageSizePixels.Width / 2, imageSizePixels.Height / 2);
            // Handlers attach only after the bounds check passes.
            this.Mark.ChipCreated += Mark_ChipCreated;
            this.Mark.ChipCancelled += Mark_ChipCancelled;
        }

        private void Mark_ChipCancelled()
        {
            ChipCancelled();
        }

        private void Mark_ChipCreated(Rectangle rect)
        {
            // The rectangle's top-left becomes the chip origin, and its size becomes the chip
            // size, both in pixels.
            AddProcDefImageStackChip chip = new AddProcDefImageStackChip
            {
                ChipSize = new ImageSizePixelsState(rect.Size),
                Origin = new SnPointState(rect.Location)
            };

            // Both events start with an empty delegate, so raising them needs no null check.
            ChipCreated(chip);
        }

        /// <summary>
        /// Validates the chip location is not out of bounds based on its current shape.
        /// </summary>
        public bool IsValidateChipLocation
        {
            get
            {
                RectangleF r = this.Mark.MarkBounds;

                // Edges may touch the image border exactly. This matches the inverse test
                // LoadContext uses before throwing.
                return
                    (r.Left >= 0) &&
                    (r.Right <= CurrentImageSizePixels.Width) &&
                    (r.Bottom <= CurrentImageSizePixels.Height) &&
                    (r.Top >= 0);
            }
        }

        /// <summary>
        /// Gets the prompt message for the current marking state.
        /// </summary>
        public string GetMessageForMarkingState()
        {
            return "Move tool to desired location.";
        }

        /// <summary>
        /// Gets the size of the current photo.
        /// </summary>
        public Size CurrentImageSizePixels { get; private set; }

        /// <summary>
        /// Gets the chip mark.
        /// </summary>
        public ChippingMark Mark { get; private set; }

        /// <summary>
        /// Moves the mark.
        /// </summary>
        public void MoveMark(PointF p, RectangleF scaledImageBounds)
        {
            // The requested point is adjusted for the well shape and the mark size before moving,
            // so the mark may not land exactly under the pointer.
            PointF adjustedP = ImageMarkMover.CalculateBestLocation(p, scaledImageBounds, IsCircularSwellType, Mark, Mark.SizePixels);

            this.Mark.MoveMark(adjustedP);
        }

        /// <summary>
        /// The mouse is pressed down.
        /// </summary>
        public void HandleMouseDown(PointF pt, bool flipped, RectanglePair rectangles, float factor)
        {
            // A press outside the mark leaves the drag location unchanged.
            if (this.Mark.ContainsLocation(pt, flipped, rectangles, factor))
            {
                this.Mark.DragLocation = pt;
            }
        }

        /// <summary>
        /// Gets whether the well is circular.
        /// </summary>
        public bool IsCircularSwellType { get; private set; }

    }

}
