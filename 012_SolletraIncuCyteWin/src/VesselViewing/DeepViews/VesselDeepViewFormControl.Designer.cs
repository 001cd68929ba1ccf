namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews
{
    partial class VesselDeepViewFormControl
    {
        private System.ComponentModel.IContainer components = null;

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
            this._flyoutPanel = new DevExpress.Utils.FlyoutPanel();
            this._flyoutPanelControl = new DevExpress.Utils.FlyoutPanelControl();
            this._scrollableDeepViewControl = new Solletra.IncuCyte.Win.Vessels.DeepViews.ScrollableDeepViewControl();
            ((System.ComponentModel.ISupportInitialize)(this._flyoutPanel)).BeginInit();
            this._flyoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._flyoutPanelControl)).BeginInit();
            this.SuspendLayout();
            // 
            // _flyoutPanel
            // 
            this._flyoutPanel.Controls.Add(this._flyoutPanelControl);
            this._flyoutPanel.Location = new System.Drawing.Point(0, 180);
            this._flyoutPanel.Name = "_flyoutPanel";
            this._flyoutPanel.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Bottom;
            this._flyoutPanel.OwnerControl = this;
            this._flyoutPanel.Size = new System.Drawing.Size(648, 94);
            this._flyoutPanel.TabIndex = 1;
            // 
            // _flyoutPanelControl
            // 
            this._flyoutPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flyoutPanelControl.FlyoutPanel = this._flyoutPanel;
            this._flyoutPanelControl.Location = new System.Drawing.Point(0, 0);
            this._flyoutPanelControl.Name = "_flyoutPanelControl";
            this._flyoutPanelControl.Size = new System.Drawing.Size(648, 94);
            this._flyoutPanelControl.TabIndex = 0;
            // 
            // _scrollableDeepViewControl
            // 
            this._scrollableDeepViewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._scrollableDeepViewControl.Location = new System.Drawing.Point(0, 0);
            this._scrollableDeepViewControl.Name = "_scrollableDeepViewControl";
            this._scrollableDeepViewControl.Size = new System.Drawing.Size(648, 274);
            this._scrollableDeepViewControl.TabIndex = 2;
            // 
            // VesselDeepViewFormControl
            // 
            this.Controls.Add(this._flyoutPanel);
            this.Controls.Add(this._scrollableDeepViewControl);
            this.Name = "VesselDeepViewFormControl";
            this.Size = new System.Drawing.Size(648, 274);
            ((System.ComponentModel.ISupportInitialize)(this._flyoutPanel)).EndInit();
            this._flyoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._flyoutPanelControl)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.Utils.FlyoutPanel _flyoutPanel;
        private DevExpress.Utils.FlyoutPanelControl _flyoutPanelControl;
        private Solletra.IncuCyte.Win.Vessels.DeepViews.ScrollableDeepViewControl _scrollableDeepViewControl;
    }
}
