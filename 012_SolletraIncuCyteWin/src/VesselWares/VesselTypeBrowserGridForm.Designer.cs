using System.ComponentModel;

namespace Solletra.IncuCyte.Win.VesselWares
{
	partial class VesselTypeBrowserGridForm
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Component Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		protected override void InitializeComponent() {
            this._vesselTypeBrowserGrid = new Solletra.IncuCyte.Win.VesselWares.VesselTypeBrowserGrid();
            this.SuspendLayout();
            // 
            // _vesselTypeBrowserGrid
            // 
            this._vesselTypeBrowserGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._vesselTypeBrowserGrid.Location = new System.Drawing.Point(0, 0);
            this._vesselTypeBrowserGrid.Name = "_vesselTypeBrowserGrid";
            this._vesselTypeBrowserGrid.Size = new System.Drawing.Size(1198, 640);
            this._vesselTypeBrowserGrid.TabIndex = 0;
            // 
            // VesselTypeBrowserGridForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1198, 640);
            this.Controls.Add(this._vesselTypeBrowserGrid);
            this.MinimumSize = new System.Drawing.Size(1024, 480);
            this.Name = "VesselTypeBrowserGridForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Supported Vessels";
            this.ResumeLayout(false);
        }

		#endregion

		private VesselTypeBrowserGrid _vesselTypeBrowserGrid;
    }
}
