namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.RollUps
{
    partial class RollupCheckEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RollupCheckEdit));
            this._checkEdit = new Solletra.Win.Controls.SnCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this._checkEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _checkEdit
            // 
            this._checkEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._checkEdit.Location = new System.Drawing.Point(2, 2);
            this._checkEdit.Name = "_checkEdit";
            this._checkEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._checkEdit.Properties.Appearance.Options.UseFont = true;
            this._checkEdit.Properties.Appearance.Options.UseTextOptions = true;
            this._checkEdit.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this._checkEdit.Properties.Caption = "CheckData";
            this._checkEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._checkEdit.Properties.PictureChecked = ((System.Drawing.Image)(resources.GetObject("_checkEdit.Properties.PictureChecked")));
            this._checkEdit.Properties.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("_checkEdit.Properties.PictureUnchecked")));
            this._checkEdit.Size = new System.Drawing.Size(146, 20);
            this._checkEdit.TabIndex = 0;
            // 
            // RollupCheckEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._checkEdit);
            this.Name = "RollupCheckEdit";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(150, 21);
            ((System.ComponentModel.ISupportInitialize)(this._checkEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private Solletra.Win.Controls.SnCheckEdit _checkEdit;
    }
}
