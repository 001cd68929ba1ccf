/*
 * Provides the DevExpress scrollable container used around the zoom picture, with both scroll bars
 * enabled and double buffering on. Its scroll bar view infos are replaced by HHandler and VHandler
 * instances created with this container. Auto scroll and both bars are set again each time
 * visibility changes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.Win.Controls;

namespace Solletra.Win.PictureShowing
{
    public class ScrollableZoomPictureBoxScroll : XtraScrollableControl
    {
        #region ======================== Construction

        public ScrollableZoomPictureBoxScroll()
        {
            InitializeComponent();

            SetStyle(ControlStyles.Opaque, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // With UserPaint and AllPaintingInWmPaint off, the standard Windows painting path
            // draws this container instead of custom OnPaint code.
            SetStyle(ControlStyles.UserPaint, false);
            SetStyle(ControlStyles.AllPaintingInWmPaint, false);

            AutoScroll = true;
            this.HScroll = true;
            this.VScroll = true;
        }


        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
        }


        protected override HScrollBarViewInfoWithHandler CreateHScrollBar()  { return new HHandler(this);  }
        protected override VScrollBarViewInfoWithHandler CreateVScrollBar()  { return new VHandler(this);  }

        /// <summary>
        /// Runs the base handling first, then reapplies the constructor's scroll settings on every
        /// visibility change, whether the control is being shown or hidden.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            AutoScroll = true;
            this.HScroll = true;
            this.VScroll = true;
        }



        #endregion


        #region ======================== Design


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


        private System.ComponentModel.IContainer components;
        #endregion
    }
}
