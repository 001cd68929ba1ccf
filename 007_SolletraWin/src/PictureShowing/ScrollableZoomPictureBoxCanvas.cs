/*
 * Provides a drawing surface that paints nothing itself and hands each paint request to its parent
 * ScrollableZoomPictureBox through RequestDraw. Background erasing is suppressed, and the style
 * flags make the control opaque, user-painted and repainted on resize.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.Win.PictureShowing.Interfaces;


namespace Solletra.Win.PictureShowing
{
    public class ScrollableZoomPictureBoxCanvas : Control
    {
        #region ======================== Ctor's




        public ScrollableZoomPictureBoxCanvas()
        {
            InitializeComponent();

            base.SetStyle(ControlStyles.UserPaint, true);
            base.SetStyle(ControlStyles.Opaque, true);
            base.SetStyle(ControlStyles.ResizeRedraw, true);
            base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // Both buffering flags are cleared, so whatever the parent draws goes straight to the
            // window rather than through a back buffer.
            base.SetStyle(ControlStyles.DoubleBuffer, false);
            base.SetStyle(ControlStyles.OptimizedDoubleBuffer, false);
        }



        #endregion


        #region ======================== Design


        protected override void OnPaint(PaintEventArgs e)
        {
            var movingControl = Parent as ScrollableZoomPictureBox;

            // Does nothing when the parent is not a ScrollableZoomPictureBox or has already been
            // disposed.
            if ( movingControl != null
            && ! movingControl.IsDisposed )
                movingControl.RequestDraw();
        }


        /// <summary>
        /// Left empty so the background is never erased before the parent draws, which would
        /// otherwise cause flicker.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            /* do not draw background */
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }


        private IContainer components;
        #endregion
    }
}
