using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting.SSA
{
    partial class SsaSelectExportFormatPageView
    {
        /// <summary>
        /// Memorize whether this is the first load for picking previously saved details
        /// </summary>
        private bool _firstLoad = true;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private DevExpress.XtraLayout.LayoutControl _layoutControl;
        private Solletra.Win.Controls.SnCheckEdit _showAbsTimesChck;
        private DevExpress.XtraEditors.LabelControl _showAbsFileNameLabel;
        private Solletra.Win.Controls.SnDirectoryInputControl _directoryInputControl;
        private Solletra.Win.Controls.SnComboBoxEdit _fileFormatComboBox;
        private DevExpress.XtraEditors.LabelControl _exampleTxt;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl _directoryLabelControl;
        private DevExpress.XtraEditors.TextEdit _namePrefixTextBox;
        private DevExpress.XtraEditors.LabelControl _prefixLabelControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _directoryLabelLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _prefixLabelLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _prefixTextLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _previewLabelLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _previewTextLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _fileFormatLabelLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _fileFormatTextLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem _absFileLblLayout;
        private DevExpress.XtraLayout.LayoutControlItem _absFileChkLayout;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this._layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this._showAbsTimesChck = new Solletra.Win.Controls.SnCheckEdit();
            this._showAbsFileNameLabel = new DevExpress.XtraEditors.LabelControl();
            this._directoryInputControl = new Solletra.Win.Controls.SnDirectoryInputControl();
            this._fileFormatComboBox = new Solletra.Win.Controls.SnComboBoxEdit();
            this._exampleTxt = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this._directoryLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._namePrefixTextBox = new DevExpress.XtraEditors.TextEdit();
            this._prefixLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._directoryLabelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._prefixLabelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._prefixTextLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._previewLabelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._previewTextLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._fileFormatLabelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._fileFormatTextLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this._absFileLblLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._absFileChkLayout = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._showAbsTimesChck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._fileFormatComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._namePrefixTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._directoryLabelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._prefixLabelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._prefixTextLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._previewLabelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._previewTextLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._fileFormatLabelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._fileFormatTextLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._absFileLblLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._absFileChkLayout)).BeginInit();
            this.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.ObjectDataCommon.SelectExportFormatPageViewModel);
            // 
            // _layoutControl
            // 
            this._layoutControl.AllowCustomization = false;
            this._layoutControl.Controls.Add(this._showAbsTimesChck);
            this._layoutControl.Controls.Add(this._showAbsFileNameLabel);
            this._layoutControl.Controls.Add(this._directoryInputControl);
            this._layoutControl.Controls.Add(this._fileFormatComboBox);
            this._layoutControl.Controls.Add(this._exampleTxt);
            this._layoutControl.Controls.Add(this.labelControl4);
            this._layoutControl.Controls.Add(this.labelControl3);
            this._layoutControl.Controls.Add(this._directoryLabelControl);
            this._layoutControl.Controls.Add(this._namePrefixTextBox);
            this._layoutControl.Controls.Add(this._prefixLabelControl);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.MaximumSize = new System.Drawing.Size(575, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(575, 600);
            this._layoutControl.TabIndex = 21;
            this._layoutControl.Text = "layoutControl1";
            // 
            // _showAbsTimesChck
            // 
            this._showAbsTimesChck.AutoSizeInLayoutControl = true;
            this._showAbsTimesChck.Location = new System.Drawing.Point(170, 102);
            this._showAbsTimesChck.Name = "_showAbsTimesChck";
            this._showAbsTimesChck.Properties.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._showAbsTimesChck.Properties.Appearance.Options.UseFont = true;
            this._showAbsTimesChck.Properties.AutoWidth = true;
            this._showAbsTimesChck.Properties.Caption = "Use Calendar Time";
            this._showAbsTimesChck.Size = new System.Drawing.Size(132, 20);
            this._showAbsTimesChck.StyleController = this._layoutControl;
            this._showAbsTimesChck.TabIndex = 22;
            // 
            // _showAbsFileNameLabel
            // 
            this._showAbsFileNameLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._showAbsFileNameLabel.Appearance.Options.UseFont = true;
            this._showAbsFileNameLabel.Location = new System.Drawing.Point(14, 104);
            this._showAbsFileNameLabel.Name = "_showAbsFileNameLabel";
            this._showAbsFileNameLabel.Size = new System.Drawing.Size(151, 16);
            this._showAbsFileNameLabel.StyleController = this._layoutControl;
            this._showAbsFileNameLabel.TabIndex = 21;
            this._showAbsFileNameLabel.Text = "File Name Timestamp   ";
            // 
            // _directoryInputControl
            // 
            this._directoryInputControl.BackColor = System.Drawing.Color.Transparent;
            this._directoryInputControl.BrowseButtonToolTip = "Browse to a destination";
            this._directoryInputControl.BrowseFormTitle = "Select a folder";
            this._directoryInputControl.DefaultFolder = null;
            this._directoryInputControl.DialogType = Solletra.Win.Controls.SnDirectoryInputControl.DialogBrowseType.Folder;
            this._directoryInputControl.FileFilters = "Text Files (*.txt)|*.txt";
            this._directoryInputControl.Location = new System.Drawing.Point(171, 11);
            this._directoryInputControl.Margin = new System.Windows.Forms.Padding(0);
            this._directoryInputControl.MinimumSize = new System.Drawing.Size(0, 23);
            this._directoryInputControl.Name = "_directoryInputControl";
            this._directoryInputControl.OverwritePrompt = true;
            this._directoryInputControl.PathText = "Click Browse button to set folder";
            this._directoryInputControl.Size = new System.Drawing.Size(392, 25);
            this._directoryInputControl.TabIndex = 20;
            // 
            // _fileFormatComboBox
            // 
            this._fileFormatComboBox.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Left;
            this._fileFormatComboBox.EditValue = "";
            this._fileFormatComboBox.Location = new System.Drawing.Point(171, 41);
            this._fileFormatComboBox.Name = "_fileFormatComboBox";
            this._fileFormatComboBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._fileFormatComboBox.Properties.Appearance.Options.UseFont = true;
            this._fileFormatComboBox.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Arial", 9.75F);
            this._fileFormatComboBox.Properties.AppearanceDisabled.Options.UseFont = true;
            this._fileFormatComboBox.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 9.75F);
            this._fileFormatComboBox.Properties.AppearanceDropDown.Options.UseFont = true;
            this._fileFormatComboBox.Properties.AppearanceFocused.Font = new System.Drawing.Font("Arial", 9.75F);
            this._fileFormatComboBox.Properties.AppearanceFocused.Options.UseFont = true;
            this._fileFormatComboBox.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Arial", 9.75F);
            this._fileFormatComboBox.Properties.AppearanceReadOnly.Options.UseFont = true;
            this._fileFormatComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._fileFormatComboBox.Properties.DropDownRows = 1;
            this._fileFormatComboBox.Size = new System.Drawing.Size(322, 22);
            this._fileFormatComboBox.StyleController = this._layoutControl;
            this._fileFormatComboBox.TabIndex = 19;
            // 
            // _exampleTxt
            // 
            this._exampleTxt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._exampleTxt.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._exampleTxt.Appearance.Options.UseFont = true;
            this._exampleTxt.Location = new System.Drawing.Point(171, 134);
            this._exampleTxt.Name = "_exampleTxt";
            this._exampleTxt.Size = new System.Drawing.Size(72, 16);
            this._exampleTxt.StyleController = this._layoutControl;
            this._exampleTxt.TabIndex = 17;
            this._exampleTxt.Text = "[set in code]";
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(14, 44);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(74, 16);
            this.labelControl4.StyleController = this._layoutControl;
            this.labelControl4.TabIndex = 18;
            this.labelControl4.Text = "File Format";
            this.labelControl4.ToolTip = "Select the file format to export to";
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(14, 134);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(125, 16);
            this.labelControl3.StyleController = this._layoutControl;
            this.labelControl3.TabIndex = 16;
            this.labelControl3.Text = "Example File Name";
            this.labelControl3.ToolTip = "Preview the results of the file format selections";
            // 
            // _directoryLabelControl
            // 
            this._directoryLabelControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._directoryLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._directoryLabelControl.Appearance.Options.UseFont = true;
            this._directoryLabelControl.Location = new System.Drawing.Point(14, 14);
            this._directoryLabelControl.Name = "_directoryLabelControl";
            this._directoryLabelControl.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this._directoryLabelControl.Size = new System.Drawing.Size(87, 17);
            this._directoryLabelControl.StyleController = this._layoutControl;
            this._directoryLabelControl.TabIndex = 13;
            this._directoryLabelControl.Text = "Target Folder";
            this._directoryLabelControl.ToolTip = "Sets the folder to export to";
            // 
            // _namePrefixTextBox
            // 
            this._namePrefixTextBox.EditValue = "";
            this._namePrefixTextBox.Location = new System.Drawing.Point(171, 71);
            this._namePrefixTextBox.Name = "_namePrefixTextBox";
            this._namePrefixTextBox.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this._namePrefixTextBox.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._namePrefixTextBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._namePrefixTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._namePrefixTextBox.Properties.Appearance.Options.UseBackColor = true;
            this._namePrefixTextBox.Properties.Appearance.Options.UseBorderColor = true;
            this._namePrefixTextBox.Properties.Appearance.Options.UseFont = true;
            this._namePrefixTextBox.Properties.Appearance.Options.UseForeColor = true;
            this._namePrefixTextBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._namePrefixTextBox.Size = new System.Drawing.Size(322, 22);
            this._namePrefixTextBox.StyleController = this._layoutControl;
            this._namePrefixTextBox.TabIndex = 14;
            // 
            // _prefixLabelControl
            // 
            this._prefixLabelControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._prefixLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._prefixLabelControl.Appearance.Options.UseFont = true;
            this._prefixLabelControl.Location = new System.Drawing.Point(14, 74);
            this._prefixLabelControl.Name = "_prefixLabelControl";
            this._prefixLabelControl.Size = new System.Drawing.Size(107, 16);
            this._prefixLabelControl.StyleController = this._layoutControl;
            this._prefixLabelControl.TabIndex = 15;
            this._prefixLabelControl.Text = "File Name Prefix";
            this._prefixLabelControl.ToolTip = "Prefix for all of the files exported";
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._directoryLabelLayoutControlItem,
            this._prefixLabelLayoutControlItem,
            this._prefixTextLayoutControlItem,
            this._previewLabelLayoutControlItem,
            this._previewTextLayoutControlItem,
            this._fileFormatLabelLayoutControlItem,
            this._fileFormatTextLayoutControlItem,
            this.layoutControlItem1,
            this._absFileLblLayout,
            this._absFileChkLayout});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition1.Width = 157D;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition2.Width = 100D;
            columnDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition3.Width = 70D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2,
            columnDefinition3});
            rowDefinition1.Height = 30D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition2.Height = 30D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition3.Height = 30D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition4.Height = 30D;
            rowDefinition4.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition5.Height = 30D;
            rowDefinition5.SizeType = System.Windows.Forms.SizeType.Absolute;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3,
            rowDefinition4,
            rowDefinition5});
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(575, 600);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _directoryLabelLayoutControlItem
            // 
            this._directoryLabelLayoutControlItem.Control = this._directoryLabelControl;
            this._directoryLabelLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._directoryLabelLayoutControlItem.Name = "_directoryLabelLayoutControlItem";
            this._directoryLabelLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 7);
            this._directoryLabelLayoutControlItem.Size = new System.Drawing.Size(157, 30);
            this._directoryLabelLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this._directoryLabelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._directoryLabelLayoutControlItem.TextVisible = false;
            // 
            // _prefixLabelLayoutControlItem
            // 
            this._prefixLabelLayoutControlItem.Control = this._prefixLabelControl;
            this._prefixLabelLayoutControlItem.Location = new System.Drawing.Point(0, 60);
            this._prefixLabelLayoutControlItem.Name = "_prefixLabelLayoutControlItem";
            this._prefixLabelLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._prefixLabelLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 7);
            this._prefixLabelLayoutControlItem.Size = new System.Drawing.Size(157, 30);
            this._prefixLabelLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this._prefixLabelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._prefixLabelLayoutControlItem.TextVisible = false;
            // 
            // _prefixTextLayoutControlItem
            // 
            this._prefixTextLayoutControlItem.Control = this._namePrefixTextBox;
            this._prefixTextLayoutControlItem.Location = new System.Drawing.Point(157, 60);
            this._prefixTextLayoutControlItem.Name = "_prefixTextLayoutControlItem";
            this._prefixTextLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._prefixTextLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._prefixTextLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 2);
            this._prefixTextLayoutControlItem.Size = new System.Drawing.Size(328, 30);
            this._prefixTextLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 0, 1, 2);
            this._prefixTextLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._prefixTextLayoutControlItem.TextVisible = false;
            // 
            // _previewLabelLayoutControlItem
            // 
            this._previewLabelLayoutControlItem.Control = this.labelControl3;
            this._previewLabelLayoutControlItem.Location = new System.Drawing.Point(0, 120);
            this._previewLabelLayoutControlItem.Name = "_previewLabelLayoutControlItem";
            this._previewLabelLayoutControlItem.OptionsTableLayoutItem.RowIndex = 4;
            this._previewLabelLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 7, 2, 2);
            this._previewLabelLayoutControlItem.Size = new System.Drawing.Size(157, 460);
            this._previewLabelLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this._previewLabelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._previewLabelLayoutControlItem.TextVisible = false;
            // 
            // _previewTextLayoutControlItem
            // 
            this._previewTextLayoutControlItem.Control = this._exampleTxt;
            this._previewTextLayoutControlItem.Location = new System.Drawing.Point(157, 120);
            this._previewTextLayoutControlItem.Name = "_previewTextLayoutControlItem";
            this._previewTextLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._previewTextLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 2;
            this._previewTextLayoutControlItem.OptionsTableLayoutItem.RowIndex = 4;
            this._previewTextLayoutControlItem.Size = new System.Drawing.Size(398, 460);
            this._previewTextLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this._previewTextLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._previewTextLayoutControlItem.TextVisible = false;
            // 
            // _fileFormatLabelLayoutControlItem
            // 
            this._fileFormatLabelLayoutControlItem.Control = this.labelControl4;
            this._fileFormatLabelLayoutControlItem.Location = new System.Drawing.Point(0, 30);
            this._fileFormatLabelLayoutControlItem.Name = "_fileFormatLabelLayoutControlItem";
            this._fileFormatLabelLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._fileFormatLabelLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 7);
            this._fileFormatLabelLayoutControlItem.Size = new System.Drawing.Size(157, 30);
            this._fileFormatLabelLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this._fileFormatLabelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._fileFormatLabelLayoutControlItem.TextVisible = false;
            // 
            // _fileFormatTextLayoutControlItem
            // 
            this._fileFormatTextLayoutControlItem.Control = this._fileFormatComboBox;
            this._fileFormatTextLayoutControlItem.Location = new System.Drawing.Point(157, 30);
            this._fileFormatTextLayoutControlItem.Name = "_fileFormatTextLayoutControlItem";
            this._fileFormatTextLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._fileFormatTextLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._fileFormatTextLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 2);
            this._fileFormatTextLayoutControlItem.Size = new System.Drawing.Size(328, 30);
            this._fileFormatTextLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 0, 1, 2);
            this._fileFormatTextLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._fileFormatTextLayoutControlItem.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this._directoryInputControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(157, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem1.OptionsTableLayoutItem.ColumnSpan = 2;
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 2);
            this.layoutControlItem1.Size = new System.Drawing.Size(398, 30);
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 0, 1, 2);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // _absFileLblLayout
            // 
            this._absFileLblLayout.Control = this._showAbsFileNameLabel;
            this._absFileLblLayout.Location = new System.Drawing.Point(0, 90);
            this._absFileLblLayout.Name = "_absFileLblLayout";
            this._absFileLblLayout.OptionsTableLayoutItem.RowIndex = 3;
            this._absFileLblLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 2, 4, 2);
            this._absFileLblLayout.Size = new System.Drawing.Size(157, 30);
            this._absFileLblLayout.TextSize = new System.Drawing.Size(0, 0);
            this._absFileLblLayout.TextVisible = false;
            // 
            // _absFileChkLayout
            // 
            this._absFileChkLayout.Control = this._showAbsTimesChck;
            this._absFileChkLayout.Location = new System.Drawing.Point(157, 90);
            this._absFileChkLayout.MaxSize = new System.Drawing.Size(24, 24);
            this._absFileChkLayout.MinSize = new System.Drawing.Size(22, 22);
            this._absFileChkLayout.Name = "_absFileChkLayout";
            this._absFileChkLayout.OptionsTableLayoutItem.ColumnIndex = 1;
            this._absFileChkLayout.OptionsTableLayoutItem.RowIndex = 3;
            this._absFileChkLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 2, 2, 2);
            this._absFileChkLayout.Size = new System.Drawing.Size(328, 30);
            this._absFileChkLayout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._absFileChkLayout.TextSize = new System.Drawing.Size(0, 0);
            this._absFileChkLayout.TextVisible = false;
            // 
            // SsaSelectExportFormatPageView
            // 
            this.Controls.Add(this._layoutControl);
            this.Name = "SsaSelectExportFormatPageView";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._showAbsTimesChck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._fileFormatComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._namePrefixTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._directoryLabelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._prefixLabelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._prefixTextLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._previewLabelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._previewTextLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._fileFormatLabelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._fileFormatTextLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._absFileLblLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._absFileChkLayout)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
