namespace Solletra.IncuCyte.Win.VesselViewing
{
    partial class DvPlateMapControls
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
// ReSharper disable once MethodTooLong
        private void InitializeComponent()
        {
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._launchPlateMapSelection = new Solletra.Win.Controls.SnClickableUltraFlatButton();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._launchPlateMapSelectionLayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._launchPlateMapSelectionLayoutControl)).BeginInit();
            this.SuspendLayout();
            // 
            // _layoutControl
            // 
            this._layoutControl.BackColor = System.Drawing.Color.Black;
            this._layoutControl.Controls.Add(this._launchPlateMapSelection);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2669, 218, 462, 424);
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(45, 45);
            this._layoutControl.TabIndex = 4;
            this._layoutControl.Text = "layoutControl1";
            // 
            // _launchPlateMapSelection
            // 
            this._launchPlateMapSelection.Appearance.BackColor = System.Drawing.Color.Black;
            this._launchPlateMapSelection.Appearance.Options.UseBackColor = true;
            this._launchPlateMapSelection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._launchPlateMapSelection.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.PlateMapEditor_32x32;
            this._launchPlateMapSelection.Location = new System.Drawing.Point(2, 2);
            this._launchPlateMapSelection.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._launchPlateMapSelection.LookAndFeel.UseDefaultLookAndFeel = false;
            this._launchPlateMapSelection.MaximumSize = new System.Drawing.Size(40, 40);
            this._launchPlateMapSelection.Name = "_launchPlateMapSelection";
            this._launchPlateMapSelection.Size = new System.Drawing.Size(40, 40);
            this._launchPlateMapSelection.TabIndex = 8;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._launchPlateMapSelectionLayoutControl});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(45, 45);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _launchPlateMapSelectionLayoutControl
            // 
            this._launchPlateMapSelectionLayoutControl.Control = this._launchPlateMapSelection;
            this._launchPlateMapSelectionLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._launchPlateMapSelectionLayoutControl.Name = "_launchPlateMapSelectionLayoutControl";
            this._launchPlateMapSelectionLayoutControl.Size = new System.Drawing.Size(45, 45);
            this._launchPlateMapSelectionLayoutControl.TextSize = new System.Drawing.Size(0, 0);
            this._launchPlateMapSelectionLayoutControl.TextVisible = false;
            // 
            // DvSubPopulationControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this._layoutControl);
            this.Name = "DvSubPopulationControls";
            this.Size = new System.Drawing.Size(45, 45);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._launchPlateMapSelectionLayoutControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Solletra.Win.Controls.SnLayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private Solletra.Win.Controls.SnClickableUltraFlatButton _launchPlateMapSelection;
        private DevExpress.XtraLayout.LayoutControlItem _launchPlateMapSelectionLayoutControl;
    }
}
