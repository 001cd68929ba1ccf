/*
 * Works out a small handle rectangle on the owner control's edge, matching the flyout panel's
 * anchor side, and fills it red while the popup is closed. The rectangle is computed in the
 * constructor and recomputed on each owner SizeChanged. Painting happens only when the owner's
 * paint code calls Paint. The flyout's OwnerControl must be set before construction. Anchors other
 * than the four sides throw, either from the constructor or from a later resize.
 */
using DevExpress.Utils;
using DevExpress.Utils.Win;
using System.Drawing;
using System.Windows.Forms;

namespace Solletra.Win.Controls
{
    public class SnFlyoutController
    {
        private FlyoutPanel _flyout;

        /// <summary>
        /// The handle is 30 px along the edge and 10 px deep; on the left and right edges the two
        /// are swapped.
        /// </summary>
        private const int HandleWidth = 30;
        private const int HandleHeight = 10;

        private Rectangle _handleBounds;

        public SnFlyoutController(FlyoutPanel flyout)
        {
            _flyout = flyout;
            CreateHandleBounds();
            InitController();
        }

        private void InitController()
        {
            _flyout.OwnerControl.SizeChanged += OwnerControl_SizeChanged;
        }

        private void OwnerControl_SizeChanged(object sender, System.EventArgs e)
        {
            CreateHandleBounds();
        }

        /// <summary>
        /// Must be called from the owner's paint handler; the controller does not hook painting
        /// itself.
        /// </summary>
        public void Paint(PaintEventArgs e)
        {
            if (_flyout.IsPopupOpen == false)
            {
                e.Graphics.FillRectangle(Brushes.Red, _handleBounds);
            }
        }

        private void CreateHandleBounds()
        {
            SnAssert.NotNull(_flyout);

            var bounds = _flyout.OwnerControl.ClientRectangle;

            switch(_flyout.Options.AnchorType)
            {
                case PopupToolWindowAnchor.Bottom:
                    {
                        // The 15 is half of HandleWidth, which centers the handle: a 200 px wide
                        // owner gives x = 85, spanning 85..115.
                        var x = (bounds.Width / 2) - 15;
                        var y = bounds.Bottom - HandleHeight;
                        _handleBounds = new Rectangle(x, y, HandleWidth, HandleHeight);
                        break;
                    }

                case PopupToolWindowAnchor.Left:
                    {
                        var x = bounds.Left;
                        // Centered vertically: a 100 px tall owner gives y = 35, with the handle
                        // 10 wide and 30 tall.
                        var y = (bounds.Height / 2) - 15;
                        _handleBounds = new Rectangle(x, y, HandleHeight, HandleWidth);
                        break;
                    }

                case PopupToolWindowAnchor.Right:
                    {
                        // Puts the 10 px deep handle flush against the right edge.
                        var x = bounds.Right - HandleHeight;
                        var y = (bounds.Height / 2) - 15; ;
                        _handleBounds = new Rectangle(x, y, HandleHeight, HandleWidth);
                        break;
                    }

                case PopupToolWindowAnchor.Top:
                    {
                        var x = (bounds.Width / 2) - 15;
                        var y = bounds.Top;
                        _handleBounds = new Rectangle(x, y, HandleWidth, HandleHeight);
                        break;
                    }

                // Only the four side anchors have a handle position. The rest throw, including
                // when the owner resizes.
                case PopupToolWindowAnchor.Manual:
                case PopupToolWindowAnchor.Center:
                case PopupToolWindowAnchor.TopLeft:
                case PopupToolWindowAnchor.TopRight:
                    {
                        throw new UnexpectedCaseException("Un-supported flyout panel anchoring. Implement yourself.");
                    }

                default:
                    {
                        throw new UnexpectedCaseException("Unknonw flyout anchoring.");
                    }
            }
        }
    }
}
