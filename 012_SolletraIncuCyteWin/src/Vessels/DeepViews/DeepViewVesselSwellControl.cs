/*
 * Derives from VesselSwellControl without adding behavior of its own; it only keeps a
 * designer-style component container that InitializeComponent creates and Dispose releases along
 * with the control.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraLayout;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews
{
    public class DeepViewVesselSwellControl : VesselSwellControl
    {
        private System.ComponentModel.IContainer components;

        public DeepViewVesselSwellControl()
        {
            InitializeComponent();
        }

        public DeepViewVesselSwellControl(System.ComponentModel.IContainer container)
        {
            // Adding the control to the supplied container first lets that container dispose it
            // together with its other components.
            container.Add(this);
            InitializeComponent();
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
