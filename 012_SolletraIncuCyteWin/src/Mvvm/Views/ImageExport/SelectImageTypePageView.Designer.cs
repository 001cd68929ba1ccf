namespace Solletra.IncuCyte.Win.Mvvm.Views.ImageExport
{
    partial class SelectImageTypePageView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;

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
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this._descPanel = new System.Windows.Forms.Panel();
            this._div = new System.Windows.Forms.Panel();
            this._exportTypeDescriptionLabel = new System.Windows.Forms.Label();
            this._imgTypeBox = new Solletra.IncuCyte.Win.Exports.ImageTypeExportSelectionControl();
            this._selectImageTypeLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            this._descPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._imgTypeBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport.AsStored.SelectImageTypePageViewModel);
            // 
            // _descPanel
            // 
            this._descPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._descPanel.Controls.Add(this._div);
            this._descPanel.Controls.Add(this._exportTypeDescriptionLabel);
            this._descPanel.Location = new System.Drawing.Point(283, 4);
            this._descPanel.Name = "_descPanel";
            this._descPanel.Size = new System.Drawing.Size(514, 593);
            this._descPanel.TabIndex = 6;
            // 
            // _div
            // 
            this._div.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._div.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._div.Location = new System.Drawing.Point(4, 4);
            this._div.Name = "_div";
            this._div.Size = new System.Drawing.Size(1, 621);
            this._div.TabIndex = 1;
            // 
            // _exportTypeDescriptionLabel
            // 
            this._exportTypeDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._exportTypeDescriptionLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._exportTypeDescriptionLabel.Location = new System.Drawing.Point(12, 261);
            this._exportTypeDescriptionLabel.Name = "_exportTypeDescriptionLabel";
            this._exportTypeDescriptionLabel.Size = new System.Drawing.Size(489, 49);
            this._exportTypeDescriptionLabel.TabIndex = 0;
            this._exportTypeDescriptionLabel.Text = "[set in code]";
            this._exportTypeDescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _imgTypeBox
            // 
            this._imgTypeBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._imgTypeBox.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this._imgTypeBox.Appearance.BorderColor = System.Drawing.Color.Gray;
            this._imgTypeBox.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._imgTypeBox.Appearance.Options.UseBackColor = true;
            this._imgTypeBox.Appearance.Options.UseBorderColor = true;
            this._imgTypeBox.Appearance.Options.UseFont = true;
            this._imgTypeBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._imgTypeBox.Location = new System.Drawing.Point(27, 31);
            this._imgTypeBox.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._imgTypeBox.LookAndFeel.UseDefaultLookAndFeel = false;
            this._imgTypeBox.Name = "_imgTypeBox";
            this._imgTypeBox.SelectedItem = null;
            this._imgTypeBox.Size = new System.Drawing.Size(250, 566);
            this._imgTypeBox.TabIndex = 0;
            this._imgTypeBox.UseDisabledStatePainter = false;
            // 
            // _selectImageTypeLabel
            // 
            this._selectImageTypeLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._selectImageTypeLabel.Location = new System.Drawing.Point(27, 8);
            this._selectImageTypeLabel.Name = "_selectImageTypeLabel";
            this._selectImageTypeLabel.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this._selectImageTypeLabel.Size = new System.Drawing.Size(119, 17);
            this._selectImageTypeLabel.TabIndex = 14;
            this._selectImageTypeLabel.Text = "Select Image Type";
            this._selectImageTypeLabel.ToolTip = "Sets the folder to export to";
            // 
            // SelectImageTypePageView
            // 
            this.Controls.Add(this._selectImageTypeLabel);
            this.Controls.Add(this._imgTypeBox);
            this.Controls.Add(this._descPanel);
            this.Name = "SelectImageTypePageView";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            this._descPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._imgTypeBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel _descPanel;
        private System.Windows.Forms.Panel _div;
        private System.Windows.Forms.Label _exportTypeDescriptionLabel;
        private Solletra.IncuCyte.Win.Exports.ImageTypeExportSelectionControl _imgTypeBox;
        private DevExpress.XtraEditors.LabelControl _selectImageTypeLabel;

    }
}
