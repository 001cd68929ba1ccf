using Solletra.IncuCyte.Win.VesselViewing;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Views
{
    partial class SelectScanVesselImageStackControl
    { 
        //************************************************************************
        // Methods
        //************************************************************************

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();

                if (_dvFormControl != null)
                {
                    _dvFormControl.Dispose();
                    _dvFormControl = null;
                }
                
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._dvFormControl = new ScrollableDvControlFormControl();
            this.SuspendLayout();
            // 
            // _dvFormControl
            // 
            this._dvFormControl.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._dvFormControl.Location = new System.Drawing.Point(0, 0);
            this._dvFormControl.Name = "_dvFormControl";
            this._dvFormControl.Size = new System.Drawing.Size(933, 531);
            this._dvFormControl.TabIndex = 1;
            // 
            // SelectScanVesselImageStackForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._dvFormControl);
            this.Name = "SelectScanVesselImageStackForm";
            this.Size = new System.Drawing.Size(935, 532);
            this.ResumeLayout(false);

        }

        //************************************************************************
        // Fields
        //************************************************************************

        private System.ComponentModel.IContainer components = null;
        private ScrollableDvControlFormControl _dvFormControl;
    }
}
