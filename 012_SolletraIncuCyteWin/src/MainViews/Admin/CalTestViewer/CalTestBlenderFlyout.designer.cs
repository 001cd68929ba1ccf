namespace Solletra.IncuCyte.Win.MainViews.Admin.CalTestViewer
{
    partial class CalTestBlenderFlyout
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button _showBtn;
        private System.Windows.Forms.Button _blenderBtn;
        private DevExpress.Utils.FlyoutPanel flyoutPanel1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._showBtn = new System.Windows.Forms.Button();
            this._blenderBtn = new System.Windows.Forms.Button();
            this.flyoutPanel1 = new DevExpress.Utils.FlyoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).BeginInit();
            this.SuspendLayout();
            // 
            // _showBtn
            // 
            this._showBtn.BackColor = System.Drawing.Color.Black;
            this._showBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._showBtn.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this._showBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._showBtn.ForeColor = System.Drawing.Color.White;
            this._showBtn.Image = global::Solletra.IncuCyte.Win.Properties.Resources.RightArrows_32x32;
            this._showBtn.Location = new System.Drawing.Point(0, 40);
            this._showBtn.Margin = new System.Windows.Forms.Padding(0);
            this._showBtn.Name = "_showBtn";
            this._showBtn.Size = new System.Drawing.Size(40, 40);
            this._showBtn.TabIndex = 10;
            this._showBtn.UseVisualStyleBackColor = false;
            this._showBtn.Click += new System.EventHandler(this._showBtn_Click);
            // 
            // _blenderBtn
            // 
            this._blenderBtn.BackColor = System.Drawing.Color.Black;
            this._blenderBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._blenderBtn.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this._blenderBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._blenderBtn.ForeColor = System.Drawing.Color.White;
            this._blenderBtn.Image = global::Solletra.IncuCyte.Win.Properties.Resources.icon_dv_blender;
            this._blenderBtn.Location = new System.Drawing.Point(0, 0);
            this._blenderBtn.Margin = new System.Windows.Forms.Padding(0);
            this._blenderBtn.Name = "_blenderBtn";
            this._blenderBtn.Size = new System.Drawing.Size(40, 40);
            this._blenderBtn.TabIndex = 7;
            this._blenderBtn.UseVisualStyleBackColor = false;
            this._blenderBtn.Click += new System.EventHandler(this._blenderBtn_Click);
            // 
            // flyoutPanel1
            // 
            this.flyoutPanel1.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.flyoutPanel1.Appearance.Options.UseBackColor = true;
            this.flyoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flyoutPanel1.Name = "flyoutPanel1";
            this.flyoutPanel1.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Manual;
            this.flyoutPanel1.Options.CloseOnHidingOwner = false;
            this.flyoutPanel1.Options.Location = new System.Drawing.Point(40, 0);
            this.flyoutPanel1.OptionsBeakPanel.BackColor = System.Drawing.Color.Yellow;
            this.flyoutPanel1.Size = new System.Drawing.Size(187, 560);
            this.flyoutPanel1.TabIndex = 12;
            // 
            // CalTestBlenderFlyout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.flyoutPanel1);
            this.Controls.Add(this._showBtn);
            this.Controls.Add(this._blenderBtn);
            this.Name = "CalTestBlenderFlyout";
            this.Size = new System.Drawing.Size(192, 563);
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanel1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
