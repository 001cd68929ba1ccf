/*
 * Turns an arrow key press into a new center point for a destination rectangle and hands it to a
 * pan handler. ArrowKeysHandler asks each per-key handler in turn. A handler returns the
 * rectangle's current center unless the key is its own; in that case it shifts the center by the
 * rectangle's width scaled by one minus the navigation overlap percentage from user preferences.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews.KeyboardHandlers
{
    public class ArrowKeysHandler
    {
        IEnumerable<ArrowKeyHandler> _handlers;

        public ArrowKeysHandler()
        {
            // InitHandlers is an iterator, so each foreach over _handlers builds new handler
            // instances.
            _handlers = InitHandlers();
        }

        private IEnumerable<ArrowKeyHandler> InitHandlers()
        {
            yield return new LeftArrowHandler();
            yield return new RightArrowHandler();
            yield return new UpArrowHandler();
            yield return new DownArrowHandler();
        }
        public void HandleKeyPress(Keys key, RectangleF destRect, IncuCyteUserPreferences prefs, IDvKeyboardPanHandler panHandler)
        {
            foreach (var arrowKeyHandler in _handlers)
            {
                var newPoint = arrowKeyHandler.HandleKeyPress(key, destRect, prefs);
                // The first handler whose point differs from the center triggers the pan and stops
                // the loop. A shift that rounds to zero pans nothing.
                if (newPoint != destRect.Center())
                {
                    panHandler.DoKeyboardPan(newPoint);
                    break;
                }
            }
        }
    }

    public abstract class ArrowKeyHandler
    {
        public abstract Keys MyHandledKey { get; }

        protected abstract PointF DoChangeLocation(RectangleF rect, float overlap);

        private PointF HandleKeyPress(RectangleF rect, IncuCyteUserPreferences userPrefs)
        {
            return DoChangeLocation(rect, Convert.ToSingle(1 - userPrefs.VesselNavigationOverlap / 100));
        }

        /// <summary>
        /// This translates keypresses to some value that represents how to move the vessel.
        /// </summary>
        /// <returns>The new center of the destination rectangle, or its current center if the key is not handled.</returns>
        public PointF HandleKeyPress(Keys pressed, RectangleF destRect, IncuCyteUserPreferences userPrefs)
        {
            if (pressed == MyHandledKey)
            {
                return HandleKeyPress(destRect, userPrefs);
            }
            return destRect.Center();
        }
    }

    public class LeftArrowHandler : ArrowKeyHandler
    {
        public override Keys MyHandledKey
        {
            get { return Keys.Left; }
        }

        protected override PointF DoChangeLocation(RectangleF rect, float overlap)
        {
            var center = rect.Center();
            // The shift is rounded to whole pixels by Convert.ToInt32, which rounds .5 to even.
            // Width 100 with a factor of 0.8 moves the center 80 left.
            return new PointF(center.X - Convert.ToInt32(rect.Width*overlap), center.Y);
        }
    }

    public class RightArrowHandler : ArrowKeyHandler
    {
        public override Keys MyHandledKey
        {
            get { return Keys.Right; }
        }

        protected override PointF DoChangeLocation(RectangleF rect, float overlap)
        {
            var center = rect.Center();
            // Mirror of the left handler, shifting the center right by the same rounded amount.
            return new PointF(center.X + Convert.ToInt32(rect.Width*overlap), center.Y);
        }
    }
}
