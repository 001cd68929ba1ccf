using Solletra.IncuCyte.Win.Vessels.VesselGrids;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Views
{
    partial class SelectVesselWizardStepControl
    {
        //************************************************************************
        // Members
        //************************************************************************

        private System.ComponentModel.IContainer components = null;
        private VesselGrid _vesselGrid;
        
        //************************************************************************
        // Methods
        //************************************************************************
       
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            this._vesselGrid = new VesselGrid();
            this.SuspendLayout();
            // 
            // _vesselGrid
            // 
            this._vesselGrid.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._vesselGrid.Location = new System.Drawing.Point(0, 0);
            this._vesselGrid.Name = "_vesselGrid";
            this._vesselGrid.Size = new System.Drawing.Size(1223, 632);
            this._vesselGrid.TabIndex = 3;
            // 
            // SelectVesselWizardStepForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._vesselGrid);
            this.Name = "SelectVesselWizardStepForm";
            this.Size = new System.Drawing.Size(1223, 632);
            this.ResumeLayout(false);

        }
    }
}
