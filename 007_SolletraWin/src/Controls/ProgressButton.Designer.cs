namespace Solletra.Win.Controls
{
    partial class ProgressButton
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

        protected override void InitializeComponent()
        {
            this._button = new SnSelectableUltraFlatButton();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.SuspendLayout();
            // 
            // _button
            // 
            this._button.Appearance.BackColor = System.Drawing.Color.Black;
            this._button.Appearance.Options.UseBackColor = true;
            this._button.ImageList = this.imageList1;
            this._button.Location = new System.Drawing.Point(0, 0);
            this._button.Name = "_button";
            this._button.Size = new System.Drawing.Size(40, 40);
            this._button.TabIndex = 1;
            this._button.Click += new System.EventHandler(this._button_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(24, 24);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ProgressButton
            // 
            this.Appearance.BackColor = System.Drawing.Color.Black;
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this._button);
            this.MaximumSize = new System.Drawing.Size(40, 40);
            this.MinimumSize = new System.Drawing.Size(40, 40);
            this.Name = "ProgressButton";
            this.Size = new System.Drawing.Size(40, 40);
            this.ResumeLayout(false);
        }

        private SnSelectableUltraFlatButton _button;
        private System.Windows.Forms.ImageList imageList1;
    }
}
