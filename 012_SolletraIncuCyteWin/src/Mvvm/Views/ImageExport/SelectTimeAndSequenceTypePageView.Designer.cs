namespace Solletra.IncuCyte.Win.Mvvm.Views.ImageExport
{
    partial class SelectTimeAndSequenceTypePageView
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            this._layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this._sequencePanelControl = new DevExpress.XtraEditors.PanelControl();
            this.snaDisclaimerLabel = new DevExpress.XtraEditors.LabelControl();
            this._imageSetRadioButton = new Solletra.Win.Controls.SnRadioButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this._movieRadioButton = new Solletra.Win.Controls.SnRadioButton();
            this._scansPanel = new System.Windows.Forms.Panel();
            this._DateTimePicker = new Solletra.IncuCyte.Win.Controls.SnDateTimePicker();
            this._selectScansLabel = new DevExpress.XtraEditors.LabelControl();
            this._deSelectAllBtn = new System.Windows.Forms.Button();
            this._selectAllBtn = new System.Windows.Forms.Button();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._selectScansLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sequencePanelControl)).BeginInit();
            this._sequencePanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._imageSetRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._movieRadioButton.Properties)).BeginInit();
            this._scansPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._selectScansLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._sequencePanelControl);
            this._layoutControl.Controls.Add(this._scansPanel);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(699, 600);
            this._layoutControl.TabIndex = 10;
            this._layoutControl.Text = "layoutControl1";
            // 
            // _sequencePanelControl
            // 
            this._sequencePanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._sequencePanelControl.Controls.Add(this.snaDisclaimerLabel);
            this._sequencePanelControl.Controls.Add(this._imageSetRadioButton);
            this._sequencePanelControl.Controls.Add(this.labelControl1);
            this._sequencePanelControl.Controls.Add(this._movieRadioButton);
            this._sequencePanelControl.Location = new System.Drawing.Point(55, 5);
            this._sequencePanelControl.Name = "_sequencePanelControl";
            this._sequencePanelControl.Size = new System.Drawing.Size(300, 590);
            this._sequencePanelControl.TabIndex = 11;
            // 
            // snaDisclaimerLabel
            // 
            this.snaDisclaimerLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Italic);
            this.snaDisclaimerLabel.Appearance.Options.UseFont = true;
            this.snaDisclaimerLabel.Location = new System.Drawing.Point(23, 127);
            this.snaDisclaimerLabel.Name = "snaDisclaimerLabel";
            this.snaDisclaimerLabel.Size = new System.Drawing.Size(214, 48);
            this.snaDisclaimerLabel.TabIndex = 18;
            this.snaDisclaimerLabel.Text = "Exporting stare mode movies or their\r\nindividual frames is not supported in\r\nthe " +
    "Image Export workflow.";
            // 
            // _imageSetRadioButton
            // 
            this._imageSetRadioButton.Location = new System.Drawing.Point(23, 81);
            this._imageSetRadioButton.MaximumSize = new System.Drawing.Size(275, 20);
            this._imageSetRadioButton.Name = "_imageSetRadioButton";
            this._imageSetRadioButton.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._imageSetRadioButton.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this._imageSetRadioButton.Properties.Appearance.Options.UseFont = true;
            this._imageSetRadioButton.Properties.Appearance.Options.UseForeColor = true;
            this._imageSetRadioButton.Properties.Caption = "Series of Images as Displayed";
            this._imageSetRadioButton.Properties.RadioGroupIndex = 1;
            this._imageSetRadioButton.Size = new System.Drawing.Size(247, 20);
            this._imageSetRadioButton.TabIndex = 17;
            this._imageSetRadioButton.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(143, 16);
            this.labelControl1.TabIndex = 16;
            this.labelControl1.Text = "Select Sequence Type";
            // 
            // _movieRadioButton
            // 
            this._movieRadioButton.Location = new System.Drawing.Point(23, 43);
            this._movieRadioButton.MaximumSize = new System.Drawing.Size(275, 20);
            this._movieRadioButton.Name = "_movieRadioButton";
            this._movieRadioButton.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._movieRadioButton.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this._movieRadioButton.Properties.Appearance.Options.UseFont = true;
            this._movieRadioButton.Properties.Appearance.Options.UseForeColor = true;
            this._movieRadioButton.Properties.Caption = "Single Movie of Images as Displayed";
            this._movieRadioButton.Properties.RadioGroupIndex = 1;
            this._movieRadioButton.Size = new System.Drawing.Size(247, 20);
            this._movieRadioButton.TabIndex = 3;
            this._movieRadioButton.TabStop = false;
            // 
            // _scansPanel
            // 
            this._scansPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._scansPanel.Controls.Add(this._DateTimePicker);
            this._scansPanel.Controls.Add(this._selectScansLabel);
            this._scansPanel.Controls.Add(this._deSelectAllBtn);
            this._scansPanel.Controls.Add(this._selectAllBtn);
            this._scansPanel.Location = new System.Drawing.Point(357, 7);
            this._scansPanel.Name = "_scansPanel";
            this._scansPanel.Size = new System.Drawing.Size(335, 586);
            this._scansPanel.TabIndex = 9;
            // 
            // _DateTimePicker
            // 
            this._DateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._DateTimePicker.IsMultiSelect = true;
            this._DateTimePicker.Location = new System.Drawing.Point(3, 62);
            this._DateTimePicker.Name = "_DateTimePicker";
            this._DateTimePicker.PickerMode = Solletra.IncuCyte.Win.Controls.DateTimePickerMode.List;
            this._DateTimePicker.Size = new System.Drawing.Size(256, 521);
            this._DateTimePicker.TabIndex = 11;
            // 
            // _selectScansLabel
            // 
            this._selectScansLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this._selectScansLabel.Appearance.Options.UseFont = true;
            this._selectScansLabel.Location = new System.Drawing.Point(7, 3);
            this._selectScansLabel.Name = "_selectScansLabel";
            this._selectScansLabel.Size = new System.Drawing.Size(82, 16);
            this._selectScansLabel.TabIndex = 15;
            this._selectScansLabel.Text = "Select Scans";
            // 
            // _deSelectAllBtn
            // 
            this._deSelectAllBtn.FlatAppearance.BorderSize = 0;
            this._deSelectAllBtn.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this._deSelectAllBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this._deSelectAllBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._deSelectAllBtn.Image = global::Solletra.IncuCyte.Win.Properties.Resources.alignjustify_32x32;
            this._deSelectAllBtn.Location = new System.Drawing.Point(49, 24);
            this._deSelectAllBtn.Name = "_deSelectAllBtn";
            this._deSelectAllBtn.Size = new System.Drawing.Size(40, 32);
            this._deSelectAllBtn.TabIndex = 14;
            this._deSelectAllBtn.Click += new System.EventHandler(this._deSelectAllBtn_Click);
            // 
            // _selectAllBtn
            // 
            this._selectAllBtn.FlatAppearance.BorderSize = 0;
            this._selectAllBtn.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this._selectAllBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this._selectAllBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._selectAllBtn.Image = global::Solletra.IncuCyte.Win.Properties.Resources.alignjustify_selected_32x32;
            this._selectAllBtn.Location = new System.Drawing.Point(3, 24);
            this._selectAllBtn.Name = "_selectAllBtn";
            this._selectAllBtn.Size = new System.Drawing.Size(40, 32);
            this._selectAllBtn.TabIndex = 13;
            this._selectAllBtn.Click += new System.EventHandler(this._selectAllBtn_Click);
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._selectScansLayoutControlItem,
            this._layoutControlItem});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition1.Width = 350D;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition2.Width = 100D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2});
            rowDefinition1.Height = 100D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1});
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(699, 600);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _selectScansLayoutControlItem
            // 
            this._selectScansLayoutControlItem.Control = this._scansPanel;
            this._selectScansLayoutControlItem.Location = new System.Drawing.Point(350, 0);
            this._selectScansLayoutControlItem.Name = "_selectScansLayoutControlItem";
            this._selectScansLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._selectScansLayoutControlItem.Size = new System.Drawing.Size(339, 590);
            this._selectScansLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._selectScansLayoutControlItem.TextVisible = false;
            // 
            // _layoutControlItem
            // 
            this._layoutControlItem.Control = this._sequencePanelControl;
            this._layoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._layoutControlItem.Name = "_layoutControlItem";
            this._layoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(50, 0, 0, 0);
            this._layoutControlItem.Size = new System.Drawing.Size(350, 590);
            this._layoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._layoutControlItem.TextVisible = false;
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport.AsDisplayed.SelectTimeAndSequenceTypePageViewModel);
            // 
            // SelectTimeAndSequenceTypePageView
            // 
            this.Controls.Add(this._layoutControl);
            this.Name = "SelectTimeAndSequenceTypePageView";
            this.Size = new System.Drawing.Size(699, 600);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._sequencePanelControl)).EndInit();
            this._sequencePanelControl.ResumeLayout(false);
            this._sequencePanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._imageSetRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._movieRadioButton.Properties)).EndInit();
            this._scansPanel.ResumeLayout(false);
            this._scansPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._selectScansLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.LabelControl _selectScansLabel;
        private System.Windows.Forms.Button _deSelectAllBtn;
        private System.Windows.Forms.Button _selectAllBtn;
        private Solletra.IncuCyte.Win.Controls.SnDateTimePicker _DateTimePicker;
        private System.Windows.Forms.Panel _scansPanel;
        private DevExpress.XtraEditors.PanelControl _sequencePanelControl;
        private DevExpress.XtraLayout.LayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _selectScansLayoutControlItem;
        private Solletra.Win.Controls.SnRadioButton _imageSetRadioButton;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Solletra.Win.Controls.SnRadioButton _movieRadioButton;
        private DevExpress.XtraLayout.LayoutControlItem _layoutControlItem;
        private DevExpress.XtraEditors.LabelControl snaDisclaimerLabel;
    }
}
