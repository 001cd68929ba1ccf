/*
 * Offers one Update button that starts a vessel database update from a file the user picks.
 * LoadContext stores the API, and a null API clears it. The click handler does nothing until an
 * API is stored, and in a demo session it shows a message instead. Otherwise it opens a file
 * dialog limited to .zip and .piz files and hands the API, this control and the dialog to a new
 * UpdateVesselwareController, then awaits its LoadSetupFiles.
 */
using Solletra.IncuCyte.Apis;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Win.Configuration;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;
using System;
using Solletra.Win.LocalSystem.FileBrowsing;

namespace Solletra.IncuCyte.Win.MainViews.Admin
{
    public class UpdateVesselWareControl : IcControlBase
    {
        private readonly System.ComponentModel.Container _components;
        private SnSimpleButton btnLoadSetupFiles;
        private DevExpress.XtraLayout.LayoutControl vesselLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup vesselLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem vesselLayoutControlItem;

        private IUpdateVesselwareApi _api;

        protected override void Dispose(bool disposing)
        {
            if (disposing && _components != null) {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeComponent()
        {
            this.vesselLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.btnLoadSetupFiles = new Solletra.Win.Controls.SnSimpleButton();
            this.vesselLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.vesselLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.vesselLayoutControl)).BeginInit();
            this.vesselLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vesselLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vesselLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // vesselLayoutControl
            // 
            this.vesselLayoutControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.vesselLayoutControl.Controls.Add(this.btnLoadSetupFiles);
            this.vesselLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vesselLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.vesselLayoutControl.Name = "vesselLayoutControl";
            this.vesselLayoutControl.Root = this.vesselLayoutControlGroup;
            this.vesselLayoutControl.Size = new System.Drawing.Size(322, 65);
            this.vesselLayoutControl.TabIndex = 70;
            this.vesselLayoutControl.Text = "layoutControl1";
            // 
            // btnLoadSetupFiles
            // 
            this.btnLoadSetupFiles.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnLoadSetupFiles.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.btnLoadSetupFiles.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.btnLoadSetupFiles.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnLoadSetupFiles.Appearance.Options.UseBackColor = true;
            this.btnLoadSetupFiles.Appearance.Options.UseFont = true;
            this.btnLoadSetupFiles.Appearance.Options.UseForeColor = true;
            this.btnLoadSetupFiles.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnLoadSetupFiles.Location = new System.Drawing.Point(224, 5);
            this.btnLoadSetupFiles.MaximumSize = new System.Drawing.Size(88, 25);
            this.btnLoadSetupFiles.MinimumSize = new System.Drawing.Size(88, 25);
            this.btnLoadSetupFiles.Name = "btnLoadSetupFiles";
            this.btnLoadSetupFiles.Size = new System.Drawing.Size(88, 25);
            this.btnLoadSetupFiles.StyleController = this.vesselLayoutControl;
            this.btnLoadSetupFiles.TabIndex = 69;
            this.btnLoadSetupFiles.Text = "Update";
            this.btnLoadSetupFiles.Click += this.btnLoadSetupFiles_Click;
            // 
            // vesselLayoutControlGroup
            // 
            this.vesselLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.vesselLayoutControlGroup.GroupBordersVisible = false;
            this.vesselLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.vesselLayoutControlItem });
            this.vesselLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.vesselLayoutControlGroup.Name = "vesselLayoutControlGroup";
            this.vesselLayoutControlGroup.OptionsItemText.TextToControlDistance = 5;
            this.vesselLayoutControlGroup.Size = new System.Drawing.Size(322, 65);
            this.vesselLayoutControlGroup.TextVisible = false;
            // 
            // vesselLayoutControlItem
            // 
            this.vesselLayoutControlItem.Control = this.btnLoadSetupFiles;
            this.vesselLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.vesselLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.vesselLayoutControlItem.Name = "vesselLayoutControlItem";
            this.vesselLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 10, 5, 10);
            this.vesselLayoutControlItem.Size = new System.Drawing.Size(322, 65);
            this.vesselLayoutControlItem.Text = "Update the vessel database";
            this.vesselLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.vesselLayoutControlItem.TextSize = new System.Drawing.Size(135, 13);
            // 
            // appearance
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.Appearance.ForeColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            // 
            // UpdateVesselWareControl
            // 
            this.Controls.Add(this.vesselLayoutControl);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "UpdateVesselWareControl";
            this.Size = new System.Drawing.Size(322, 65);
            ((System.ComponentModel.ISupportInitialize)(this.vesselLayoutControl)).EndInit();
            this.vesselLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vesselLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vesselLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
        }

        public UpdateVesselWareControl()
            : base()
        {
            InitializeStyles();
        }

        /// <summary>
        /// Runs from the constructor and needs the layout control and button already created by
        /// InitializeComponent.
        /// </summary>
        private void InitializeStyles()
        {
            vesselLayoutControl.ApplyStandardLookAndFeel();
            btnLoadSetupFiles.ApplyStandardLookAndFeel(null, false);
        }

        /// <summary>
        /// Load data to this control.
        /// </summary>
        /// <param name="aApi"></param>
        public void LoadContext(IUpdateVesselwareApi aApi)
        {
            if (aApi == null) {
                ClearContext();
                return;
            }
            _api = aApi;
        }

        /// <summary>
        /// Clear all loaded controls, free memory.
        /// </summary>
        public void ClearContext()
        {
            _api = null;
        }


        private async void btnLoadSetupFiles_Click(object sender, EventArgs e)
        {
            if (_api == null)
            {
                return;
            }
            if (_api.SessionType().IsDemo)
            {
                DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IDemoMessageService>().CannotUpdateDatabase(this);
                return;
            }
            // A fresh controller is made for each click; none is kept between updates.
            var installationController = new UpdateVesselwareController();
            using (var fileBrowser = new SnOpenFileDialog()) 
            {
                fileBrowser.Title = "Select the Vessel Update File";
                fileBrowser.Filter = "Vessel Update File (*.zip, *.piz) | *.zip; *.piz";
                // The await sits inside the using block, so the dialog is disposed only after
                // LoadSetupFiles completes.
                await installationController.LoadSetupFiles(_api, this, fileBrowser, this);
            }

        }
    }
}
