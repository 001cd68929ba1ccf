using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting.SSA
{
    partial class SsaSelectScansAndWellsPageView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        #region Component Designer generated code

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

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SsaSelectScansAndWellsPageView));
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this._layoutTable = new Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls.WizardTableLayout();
            this._timesPanel = new DevExpress.XtraEditors.PanelControl();
            this._deselectAllBtn = new DevExpress.XtraEditors.SimpleButton();
            this._selectAllBtn = new DevExpress.XtraEditors.SimpleButton();
            this._dateTimePicker = new Solletra.IncuCyte.Win.Controls.SnDateTimePicker();
            this._selectScansLabel = new DevExpress.XtraEditors.LabelControl();
            this._swellPanel = new DevExpress.XtraEditors.PanelControl();
            this._selectSwellLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._vesselSwellSelectionControl = new Solletra.IncuCyte.Win.VesselSwellSelectionControl();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            this._layoutTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._timesPanel)).BeginInit();
            this._timesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._swellPanel)).BeginInit();
            this._swellPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._vesselSwellSelectionControl)).BeginInit();
            this.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.ObjectDataCommon.SelectScansAndWellsPageViewModel);
            // 
            // _layoutTable
            // 
            this._layoutTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._layoutTable.ColumnCount = 2;
            this._layoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 186F));
            this._layoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._layoutTable.Controls.Add(this._timesPanel, 0, 0);
            this._layoutTable.Controls.Add(this._swellPanel, 1, 0);
            this._layoutTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutTable.Location = new System.Drawing.Point(0, 0);
            this._layoutTable.Name = "_layoutTable";
            this._layoutTable.RowCount = 1;
            this._layoutTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._layoutTable.Size = new System.Drawing.Size(800, 600);
            this._layoutTable.TabIndex = 10;
            // 
            // _timesPanel
            // 
            this._timesPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._timesPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._timesPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._timesPanel.Controls.Add(this._deselectAllBtn);
            this._timesPanel.Controls.Add(this._selectAllBtn);
            this._timesPanel.Controls.Add(this._dateTimePicker);
            this._timesPanel.Controls.Add(this._selectScansLabel);
            this._timesPanel.Location = new System.Drawing.Point(3, 3);
            this._timesPanel.Name = "_timesPanel";
            this._timesPanel.Size = new System.Drawing.Size(180, 594);
            this._timesPanel.TabIndex = 0;
            // 
            // _deselectAllBtn
            // 
            this._deselectAllBtn.Image = global::Solletra.IncuCyte.Win.Properties.Resources.alignjustify_32x32;
            this._deselectAllBtn.Location = new System.Drawing.Point(49, 36);
            this._deselectAllBtn.Name = "_deselectAllBtn";
            this._deselectAllBtn.Size = new System.Drawing.Size(39, 32);
            this._deselectAllBtn.TabIndex = 21;
            this._deselectAllBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._deselectAllBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // _selectAllBtn
            // 
            this._selectAllBtn.Image = global::Solletra.IncuCyte.Win.Properties.Resources.alignjustify_selected_32x32;
            this._selectAllBtn.Location = new System.Drawing.Point(6, 36);
            this._selectAllBtn.Name = "_selectAllBtn";
            this._selectAllBtn.Size = new System.Drawing.Size(39, 32);
            this._selectAllBtn.TabIndex = 20;
            this._selectAllBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._selectAllBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // _dateTimePicker
            // 
            this._dateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._dateTimePicker.IsMultiSelect = true;
            this._dateTimePicker.Location = new System.Drawing.Point(6, 75);
            this._dateTimePicker.Name = "_dateTimePicker";
            this._dateTimePicker.PickerMode = Solletra.IncuCyte.Win.Controls.DateTimePickerMode.List;
            this._dateTimePicker.Size = new System.Drawing.Size(169, 525);
            this._dateTimePicker.TabIndex = 16;
            // 
            // _selectScansLabel
            // 
            this._selectScansLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this._selectScansLabel.Appearance.Options.UseFont = true;
            this._selectScansLabel.Location = new System.Drawing.Point(6, 14);
            this._selectScansLabel.Name = "_selectScansLabel";
            this._selectScansLabel.Size = new System.Drawing.Size(82, 16);
            this._selectScansLabel.TabIndex = 19;
            this._selectScansLabel.Text = "Select Scans";
            // 
            // _swellPanel
            // 
            this._swellPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._swellPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._swellPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._swellPanel.Controls.Add(this._selectSwellLabelControl);
            this._swellPanel.Controls.Add(this._vesselSwellSelectionControl);
            this._swellPanel.Location = new System.Drawing.Point(189, 3);
            this._swellPanel.Name = "_swellPanel";
            this._swellPanel.Size = new System.Drawing.Size(608, 594);
            this._swellPanel.TabIndex = 1;
            // 
            // _selectSwellLabelControl
            // 
            this._selectSwellLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this._selectSwellLabelControl.Appearance.Options.UseFont = true;
            this._selectSwellLabelControl.Location = new System.Drawing.Point(3, 14);
            this._selectSwellLabelControl.Name = "_selectSwellLabelControl";
            this._selectSwellLabelControl.Size = new System.Drawing.Size(79, 16);
            this._selectSwellLabelControl.TabIndex = 121;
            this._selectSwellLabelControl.Text = "Select Wells";
            // 
            // _vesselSwellSelectionControl
            // 
            this._vesselSwellSelectionControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._vesselSwellSelectionControl.BirdsEye = ((System.Drawing.RectangleF)(resources.GetObject("_vesselSwellSelectionControl.BirdsEye")));
            this._vesselSwellSelectionControl.IsScanPatternManagerUse = false;
            this._vesselSwellSelectionControl.Location = new System.Drawing.Point(3, 75);
            this._vesselSwellSelectionControl.Name = "_vesselSwellSelectionControl";
            this._vesselSwellSelectionControl.ScanPatternColor = System.Drawing.Color.Empty;
            this._vesselSwellSelectionControl.ScanPatternOutlineColor = System.Drawing.Color.Empty;
            this._vesselSwellSelectionControl.ScanPatternOverride = null;
            this._vesselSwellSelectionControl.ScanPatternOverrideImageSites = null;
            this._vesselSwellSelectionControl.SelectedSectorColor = System.Drawing.Color.Khaki;
            this._vesselSwellSelectionControl.ShowRightClickContextMenu = true;
            this._vesselSwellSelectionControl.Size = new System.Drawing.Size(602, 516);
            this._vesselSwellSelectionControl.SwellFillColor = System.Drawing.Color.Empty;
            this._vesselSwellSelectionControl.SwellOutlineColor = System.Drawing.Color.Empty;
            this._vesselSwellSelectionControl.TabIndex = 120;
            this._vesselSwellSelectionControl.TabStop = false;
            this._vesselSwellSelectionControl.Tooltip = "Left-click to toggle individual sectors or wells.  Right-click for more options.";
            this._vesselSwellSelectionControl.VesselColor = System.Drawing.Color.PapayaWhip;
            this._vesselSwellSelectionControl.VesselFillType = IncuCyte.Models.Domain.VesselWares.Drawing.VesselTypeFillType.Solid;
            this._vesselSwellSelectionControl.VesselGradientBrush = null;
            this._vesselSwellSelectionControl.VesselHatchBrush = null;
            this._vesselSwellSelectionControl.VesselLabelColor = System.Drawing.Color.Black;
            this._vesselSwellSelectionControl.VesselOutlineColor = System.Drawing.Color.Black;
            this._vesselSwellSelectionControl.VesselTextureBitmap = null;
            // 
            // SsaSelectScansAndWellsPageView
            // 
            this.Controls.Add(this._layoutTable);
            this.MaximumSize = new System.Drawing.Size(800, 600);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "SsaSelectScansAndWellsPageView";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            this._layoutTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._timesPanel)).EndInit();
            this._timesPanel.ResumeLayout(false);
            this._timesPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._swellPanel)).EndInit();
            this._swellPanel.ResumeLayout(false);
            this._swellPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._vesselSwellSelectionControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls.WizardTableLayout _layoutTable;
        private DevExpress.XtraEditors.PanelControl _timesPanel;
        private Controls.SnDateTimePicker _dateTimePicker;
        private DevExpress.XtraEditors.LabelControl _selectScansLabel;
        private DevExpress.XtraEditors.PanelControl _swellPanel;
        private DevExpress.XtraEditors.LabelControl _selectSwellLabelControl;
        private VesselSwellSelectionControl _vesselSwellSelectionControl;
        private DevExpress.XtraEditors.SimpleButton _selectAllBtn;
        private DevExpress.XtraEditors.SimpleButton _deselectAllBtn;
    }
}
