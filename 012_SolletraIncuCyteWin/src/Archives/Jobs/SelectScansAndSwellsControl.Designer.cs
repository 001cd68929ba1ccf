using System.Windows.Forms;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Archives.Jobs {
    partial class SelectScansAndSwellsControl {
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
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectScansAndSwellsControl));
            this._selectionLabel = new DevExpress.XtraEditors.LabelControl();
            this._selectScansLabel = new DevExpress.XtraEditors.LabelControl();
            this._deSelectAllBtn = new System.Windows.Forms.Button();
            this._selectAllBtn = new System.Windows.Forms.Button();
            this._openEndedCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._DateTimePicker = new Solletra.IncuCyte.Win.Controls.SnDateTimePicker();
            this._vesselSwellSelectionControl = new Solletra.IncuCyte.Win.VesselSwellSelectionControl();
            ((System.ComponentModel.ISupportInitialize)(this._openEndedCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselSwellSelectionControl)).BeginInit();
            this.SuspendLayout();
            // 
            // _selectionLabel
            // 
            this._selectionLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this._selectionLabel.Location = new System.Drawing.Point(265, 3);
            this._selectionLabel.Name = "_selectionLabel";
            this._selectionLabel.Size = new System.Drawing.Size(79, 16);
            this._selectionLabel.TabIndex = 21;
            this._selectionLabel.Text = "Select Wells";
            // 
            // _selectScansLabel
            // 
            this._selectScansLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this._selectScansLabel.Location = new System.Drawing.Point(3, 3);
            this._selectScansLabel.Name = "_selectScansLabel";
            this._selectScansLabel.Size = new System.Drawing.Size(82, 16);
            this._selectScansLabel.TabIndex = 19;
            this._selectScansLabel.Text = "Select Scans";
            // 
            // _deSelectAllBtn
            // 
            this._deSelectAllBtn.FlatAppearance.BorderSize = 0;
            this._deSelectAllBtn.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this._deSelectAllBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this._deSelectAllBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._deSelectAllBtn.Image = global::Solletra.IncuCyte.Win.Properties.Resources.alignjustify_32x32;
            this._deSelectAllBtn.Location = new System.Drawing.Point(49, 26);
            this._deSelectAllBtn.Name = "_deSelectAllBtn";
            this._deSelectAllBtn.Size = new System.Drawing.Size(40, 32);
            this._deSelectAllBtn.TabIndex = 18;
            this._deSelectAllBtn.Click += new System.EventHandler(this._deSelectAllBtn_Click);
            // 
            // _selectAllBtn
            // 
            this._selectAllBtn.FlatAppearance.BorderSize = 0;
            this._selectAllBtn.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this._selectAllBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this._selectAllBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._selectAllBtn.Image = global::Solletra.IncuCyte.Win.Properties.Resources.alignjustify_selected_32x32;
            this._selectAllBtn.Location = new System.Drawing.Point(3, 26);
            this._selectAllBtn.Name = "_selectAllBtn";
            this._selectAllBtn.Size = new System.Drawing.Size(40, 32);
            this._selectAllBtn.TabIndex = 17;
            this._selectAllBtn.Click += new System.EventHandler(this._selectAllBtn_Click);
            // 
            // _openEndedCheckEdit
            // 
            this._openEndedCheckEdit.Location = new System.Drawing.Point(95, 32);
            this._openEndedCheckEdit.Name = "_openEndedCheckEdit";
            this._openEndedCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._openEndedCheckEdit.Properties.Appearance.Options.UseFont = true;
            this._openEndedCheckEdit.Properties.Caption = "Analyze Future Scans";
            this._openEndedCheckEdit.Properties.PictureChecked = ((System.Drawing.Image)(resources.GetObject("_openEndedCheckEdit.Properties.PictureChecked")));
            this._openEndedCheckEdit.Properties.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("_openEndedCheckEdit.Properties.PictureUnchecked")));
            this._openEndedCheckEdit.ShowToolTips = false;
            this._openEndedCheckEdit.Size = new System.Drawing.Size(166, 20);
            this._openEndedCheckEdit.TabIndex = 23;
            this._openEndedCheckEdit.Visible = false;
            // 
            // _DateTimePicker
            // 
            this._DateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._DateTimePicker.IsMultiSelect = true;
            this._DateTimePicker.Location = new System.Drawing.Point(3, 71);
            this._DateTimePicker.Name = "_DateTimePicker";
            this._DateTimePicker.PickerMode = Solletra.IncuCyte.Win.Controls.DateTimePickerMode.List;
            this._DateTimePicker.Size = new System.Drawing.Size(256, 503);
            this._DateTimePicker.TabIndex = 22;
            // 
            // _vesselSwellSelectionControl
            // 
            this._vesselSwellSelectionControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._vesselSwellSelectionControl.BirdsEye = ((System.Drawing.RectangleF)(resources.GetObject("_vesselSwellSelectionControl.BirdsEye")));
            this._vesselSwellSelectionControl.IsScanPatternManagerUse = false;
            this._vesselSwellSelectionControl.Location = new System.Drawing.Point(265, 26);
            this._vesselSwellSelectionControl.Name = "_vesselSwellSelectionControl";
            this._vesselSwellSelectionControl.ScanPatternColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._vesselSwellSelectionControl.ScanPatternOutlineColor = System.Drawing.Color.Empty;
            this._vesselSwellSelectionControl.ScanPatternOverride = null;
            this._vesselSwellSelectionControl.ScanPatternOverrideImageSites = null;
            this._vesselSwellSelectionControl.SelectedSectorColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._vesselSwellSelectionControl.ShowRightClickContextMenu = true;
            this._vesselSwellSelectionControl.Size = new System.Drawing.Size(655, 548);
            this._vesselSwellSelectionControl.SwellFillColor = System.Drawing.Color.Empty;
            this._vesselSwellSelectionControl.SwellOutlineColor = System.Drawing.Color.Empty;
            this._vesselSwellSelectionControl.TabIndex = 20;
            this._vesselSwellSelectionControl.TabStop = false;
            this._vesselSwellSelectionControl.Tooltip = "Left-click to select.  Right-click for more options.";
            this._vesselSwellSelectionControl.VesselColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._vesselSwellSelectionControl.VesselFillType = Solletra.IncuCyte.Models.Domain.VesselWares.Drawing.VesselTypeFillType.Solid;
            this._vesselSwellSelectionControl.VesselGradientBrush = null;
            this._vesselSwellSelectionControl.VesselLabelColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._vesselSwellSelectionControl.VesselOutlineColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._vesselSwellSelectionControl.VesselTextureBitmap = null;
            // 
            // SelectScansAndSwellsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._openEndedCheckEdit);
            this.Controls.Add(this._DateTimePicker);
            this.Controls.Add(this._selectionLabel);
            this.Controls.Add(this._vesselSwellSelectionControl);
            this.Controls.Add(this._selectScansLabel);
            this.Controls.Add(this._deSelectAllBtn);
            this.Controls.Add(this._selectAllBtn);
            this.Name = "SelectTimeSwellControl";
            this.Size = new System.Drawing.Size(923, 577);
            ((System.ComponentModel.ISupportInitialize)(this._openEndedCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselSwellSelectionControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl _selectionLabel;
        private DevExpress.XtraEditors.LabelControl _selectScansLabel;
        private System.Windows.Forms.Button _deSelectAllBtn;
        private System.Windows.Forms.Button _selectAllBtn;
        private Controls.SnDateTimePicker _DateTimePicker;
        private VesselSwellSelectionControl _vesselSwellSelectionControl;
        private Solletra.Win.Controls.SnCheckEdit _openEndedCheckEdit;
    }
}
