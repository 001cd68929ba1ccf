/*
 * A custom DevExpress trackbar editor that draws a thin rounded line and a round thumb in
 * configurable colours and sizes. The static constructor registers the editor name
 * "SnSimpleTrackBar", linking the control, repository item, view info and painter types; both
 * EditorTypeName overrides return that same name. When painting, SnSimpleTrackbarPainter draws the
 * track through the view info's track painter, and GetTrackPainter supplies
 * SnSimpleTrackBarSliderObjectPainter. That painter takes positions from the base view info and
 * colours and sizes from the owning SnSimpleTrackbar. A disabled control gets a translucent black
 * overlay. A toggle subclass flips between 0 and 1.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using Solletra.Drawing;

namespace Solletra.Win.Controls
{
    public class SnSimpleToogleSwitch : SnSimpleTrackbar
    {
        public SnSimpleToogleSwitch() : base() { }
        /// <summary>
        /// The base handler is not called, so dragging does not run and any mouse button toggles
        /// the value. 0 becomes 1, and any other value, such as 1 or 5, becomes 0.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e){
            Value = (Value==0) ? 1 : 0;
        }
    }
    public class SnSimpleTrackbar : TrackBarControl
    {
        private const int DefaultThumbDiameter = 16;
        private const int DefaultTrackbarThickness = 2;
        /// <summary>
        /// The defaults are a 16-pixel thumb and a 2-pixel line; SnSimpleTrackBarControl's designer
        /// later sets the thumb to 12.
        /// </summary>
        public SnSimpleTrackbar(){
            TrackbarThumbDiameter = DefaultThumbDiameter;
            TrackbarThickness = DefaultTrackbarThickness;
        }
        /// <summary>
        /// The static constructor runs once before the first instance is created, so the editor is
        /// registered before any SnSimpleTrackbar is used.
        /// </summary>
        static SnSimpleTrackbar()
        {
            RepositoryItemSnSimpleTrackBar.Register();
        }

        public override string EditorTypeName 
        {
            get
            { 
                // This must equal RepositoryItemSnSimpleTrackBar.EditorName for the registry to
                // match this control to its repository item and painter.
                return "SnSimpleTrackBar";
            }
        }

        /// <summary>
        /// These are plain auto-properties: setting one does not invalidate the control, so a
        /// change appears at the next repaint.
        /// </summary>
        public Color ThumbColor { get; set; }
        public Color LineColor { get; set; }
        public int TrackbarThickness { get; set; }
        public int TrackbarThumbDiameter { get; set; }
    }

    public class RepositoryItemSnSimpleTrackBar : RepositoryItemTrackBar
    {
        internal const string EditorName = "SnSimpleTrackBar";

        public override string EditorTypeName
        {
            get
            {
                return EditorName;
            }
        }
        public static void Register()
        {
            // Adds one entry to the default registry, mapping the name to the editor, repository
            // item and view-info types and to a shared painter instance.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(
                EditorName, typeof(SnSimpleTrackbar), typeof(RepositoryItemSnSimpleTrackBar),
                typeof(SnSimpleTrackBarViewInfo), new SnSimpleTrackbarPainter(), true, null));
        }
        public RepositoryItemSnSimpleTrackBar() : base() { }
    }

    public class SnSimpleTrackBarViewInfo : TrackBarViewInfo
    {
        private SnSimpleTrackBarSliderObjectPainter _objectPainter;
        private RepositoryItemSnSimpleTrackBar _reposItem;
        public SnSimpleTrackBarViewInfo(RepositoryItem item) : base(item) 
        {
            _objectPainter = new SnSimpleTrackBarSliderObjectPainter();
            // This is null when the item is some other repository type.
            _reposItem = item as RepositoryItemSnSimpleTrackBar;
        }

        public override TrackBarObjectPainter GetTrackPainter(){
            return new SnSimpleTrackBarSliderObjectPainter();
        }

        public SnSimpleTrackbar SimpleTrackBar => _reposItem.LookAndFeel.OwnerControl as SnSimpleTrackbar;
    }

    public class SnSimpleTrackBarSliderObjectPainter : TrackBarObjectPainter
    {
        /// <summary>
        /// The line spans the base track-line width at TrackbarThickness pixels tall, centred on
        /// the thumb's Y. For example, ThumbPos.Y 14 with thickness 3 gives top 14 - 1 = 13 and
        /// height 3. It returns Empty when the owner is not an SnSimpleTrackbar.
        /// </summary>
        private Rectangle TrackLine(TrackBarViewInfo vi){
            var simpleTrackbar = vi.LookAndFeel.OwnerControl as SnSimpleTrackbar;
            if (simpleTrackbar == null)
                return Rectangle.Empty;
            else
                return new Rectangle(new Point(vi.TrackLineRect.Location.X,
                 vi.ThumbPos.Y - simpleTrackbar.TrackbarThickness / 2) ,new Size(vi.TrackLineRect.Width, simpleTrackbar.TrackbarThickness));
        }

        public override void DrawTrackLine(TrackBarObjectInfoArgs e)
        {
            var vi = e.ViewInfo;
            var trackLineRect = TrackLine(vi);
            var simpleTrackbar= vi.LookAndFeel.OwnerControl as SnSimpleTrackbar;
            if (simpleTrackbar == null)
                return;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (var brush = new SolidBrush(simpleTrackbar.LineColor))
            {
                e.Graphics.FillRoundedRectangle(brush, trackLineRect, trackLineRect.Width);
            }
            // A half-transparent black fill over the already-drawn line darkens it while the
            // control is disabled.
            if (!simpleTrackbar.Enabled)
            {
                using (var overlayBrush = new SolidBrush(Color.FromArgb(125, Color.Black)))
                {
                    e.Graphics.FillRoundedRectangle(overlayBrush, trackLineRect, trackLineRect.Width);
                }
            }


        }
        public override void DrawThumb(TrackBarObjectInfoArgs e)
        {
            var vi = e.ViewInfo;
            var tl = TrackLine(vi);
            var simpleTrackbar = vi.LookAndFeel.OwnerControl as SnSimpleTrackbar;
            if (simpleTrackbar == null)
                return;

            var diameter = simpleTrackbar.TrackbarThumbDiameter;

            // The square is centred on ThumbPos. For example, diameter 12 at (50, 14) gives the
            // rectangle (44, 8, 12, 12).
            var rect = new Rectangle(new Point(vi.ThumbPos.X - diameter / 2, vi.ThumbPos.Y - diameter / 2),
                                                                 new Size(diameter, diameter));

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (var brush = new SolidBrush(simpleTrackbar.ThumbColor))
                e.Graphics.FillEllipse(brush, rect);

            if (!simpleTrackbar.Enabled)
            {
                using (var overlayBrush = new SolidBrush(Color.FromArgb(125, Color.Black)))
                {
                    e.Graphics.FillEllipse(overlayBrush, rect);
                }
            }
        }
    }
    public class SnSimpleTrackbarPainter : TrackBarPainter
    {
        protected override void DrawContent(ControlGraphicsInfoArgs info)
        {
            // Assumes the view info is an SnSimpleTrackBarViewInfo; any other type makes the cast
            // yield null, and the next line throws.
            var tbViewInfo = info.ViewInfo as SnSimpleTrackBarViewInfo;

            // The track gets the full content bounds and the view's current state before drawing,
            // replacing the base content drawing.
            tbViewInfo.TrackInfo.Bounds = info.Bounds;
            tbViewInfo.TrackInfo.State = tbViewInfo.TrackInfo.ViewInfo.State;
            ObjectPainter.DrawObject(info.Cache, tbViewInfo.TrackPainter, tbViewInfo.TrackInfo);
        }
        /// <summary>
        /// Leaving this empty means no focus cue is ever painted, even when the control has focus.
        /// </summary>
        protected override void DrawFocusRect(ControlGraphicsInfoArgs info)
        {
            // Do nothing
        }
    }
}
