using System;
using DevExpress.Skins;
using DevExpress.XtraLayout;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Analysis.ProcDefs.ImportExports
{
    public partial class ImportExportProcDefForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._btnImportExport = new SnSimpleButton();
            this._lblName = new DevExpress.XtraEditors.LabelControl();
            this._lblFilename = new DevExpress.XtraEditors.LabelControl();
            this._txtName = new DevExpress.XtraEditors.TextEdit();
            this._txtFileNameControl = new SnDirectoryInputControl();
            this._rootLayoutControl = new SnLayoutControl();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._nameLabelLayoutControlItem = new LayoutControlItem();
            this._filenameLabelLayoutControlItem = new LayoutControlItem();
            this._nameTextLayoutControlItem = new LayoutControlItem();
            this._directoryControlLayoutControlItem = new LayoutControlItem();
            this._buttonLayoutControlItem = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize) (this._rootLayoutControl)).BeginInit();
            this._rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this._txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._nameLabelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._filenameLabelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._nameTextLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._directoryControlLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this._buttonLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _btnImportExport
            // 
            this._btnImportExport.Location = new System.Drawing.Point(586, 70);
            this._btnImportExport.MinimumSize = new System.Drawing.Size(60, 24);
            this._btnImportExport.Name = "_btnImportExport";
            this._btnImportExport.Size = new System.Drawing.Size(70, 24);
            this._btnImportExport.StyleController = this._rootLayoutControl;
            this._btnImportExport.TabIndex = 6;
            this._btnImportExport.Text = "&Import";
            this._btnImportExport.Click += new EventHandler(this._btnImportExport_Click);
            // 
            // _lblName
            // 
            this._lblName.Location = new System.Drawing.Point(10, 13);
            this._lblName.Name = "_lblName";
            this._lblName.Size = new System.Drawing.Size(27, 13);
            this._lblName.StyleController = this._rootLayoutControl;
            this._lblName.TabIndex = 0;
            this._lblName.Text = "Name";
            // 
            // _lblFilename
            // 
            this._lblFilename.Location = new System.Drawing.Point(10, 43);
            this._lblFilename.Name = "_lblFilename";
            this._lblFilename.Size = new System.Drawing.Size(42, 13);
            this._lblFilename.StyleController = this._rootLayoutControl;
            this._lblFilename.TabIndex = 3;
            this._lblFilename.Text = "Filename";
            // 
            // _txtName
            // 
            this._txtName.Location = new System.Drawing.Point(90, 10);
            this._txtName.Name = "_txtName";
            this._txtName.Properties.ReadOnly = true;
            this._txtName.Size = new System.Drawing.Size(566, 20);
            this._txtName.StyleController = this._rootLayoutControl;
            this._txtName.TabIndex = 1;
            this._txtName.TabStop = false;
            // 
            // _txtFileNameControl
            // 
            this._txtFileNameControl.BackColor = System.Drawing.Color.Transparent;
            this._txtFileNameControl.BrowseButtonToolTip = "Browse to a destination";
            this._txtFileNameControl.BrowseFormTitle = "Select a folder";
            this._txtFileNameControl.DefaultFolder = null;
            this._txtFileNameControl.DialogType = SnDirectoryInputControl.DialogBrowseType.Folder;
            this._txtFileNameControl.FileFilters = "Text Files (*.txt)|*.txt";
            this._txtFileNameControl.Location = new System.Drawing.Point(90, 40);
            this._txtFileNameControl.Margin = new System.Windows.Forms.Padding(0);
            this._txtFileNameControl.MinimumSize = new System.Drawing.Size(0, 23);
            this._txtFileNameControl.Name = "_txtFileNameControl";
            this._txtFileNameControl.OverwritePrompt = true;
            this._txtFileNameControl.PathText = "Click Browse button to set";
            this._txtFileNameControl.Size = new System.Drawing.Size(566, 30);
            this._txtFileNameControl.TabIndex = 7;
            // 
            // _rootLayoutControl
            // 
            this._rootLayoutControl.AllowCustomization = false;
            this._rootLayoutControl.Controls.Add(this._lblName);
            this._rootLayoutControl.Controls.Add(this._btnImportExport);
            this._rootLayoutControl.Controls.Add(this._txtFileNameControl);
            this._rootLayoutControl.Controls.Add(this._lblFilename);
            this._rootLayoutControl.Controls.Add(this._txtName);
            this._rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rootLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControl.Name = "_rootLayoutControl";
            this._rootLayoutControl.Root = this._rootLayoutControlGroup;
            this._rootLayoutControl.Size = new System.Drawing.Size(666, 119);
            this._rootLayoutControl.TabIndex = 8;
            this._rootLayoutControl.Text = "snLayoutControl1";
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new BaseLayoutItem[]
                {
                    this._nameLabelLayoutControlItem,
                    this._filenameLabelLayoutControlItem,
                    this._nameTextLayoutControlItem,
                    this._directoryControlLayoutControlItem,
                    this._buttonLayoutControlItem
                });
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new[]
                {
                    new ColumnDefinition
                        {SizeType = System.Windows.Forms.SizeType.Absolute, Width = 80},
                    new ColumnDefinition
                        {SizeType = System.Windows.Forms.SizeType.Percent, Width = 100},
                    new ColumnDefinition
                        {SizeType = System.Windows.Forms.SizeType.Absolute, Width = 70},
                });
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new[]
                {
                    new RowDefinition {Height = 30, SizeType = System.Windows.Forms.SizeType.Absolute},
                    new RowDefinition {Height = 30, SizeType = System.Windows.Forms.SizeType.Absolute},
                    new RowDefinition {Height = 30, SizeType = System.Windows.Forms.SizeType.Absolute}
                });
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(666, 119);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _nameLabelLayoutControlItem
            // 
            this._nameLabelLayoutControlItem.Control = this._lblName;
            this._nameLabelLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._nameLabelLayoutControlItem.Name = "_nameLabelLayoutControlItem";
            this._nameLabelLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 0);
            this._nameLabelLayoutControlItem.Size = new System.Drawing.Size(80, 30);
            this._nameLabelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._nameLabelLayoutControlItem.TextVisible = false;
            // 
            // _filenameLabelLayoutControlItem
            // 
            this._filenameLabelLayoutControlItem.Control = this._lblFilename;
            this._filenameLabelLayoutControlItem.Location = new System.Drawing.Point(0, 30);
            this._filenameLabelLayoutControlItem.Name = "_filenameLabelLayoutControlItem";
            this._filenameLabelLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._filenameLabelLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 0);
            this._filenameLabelLayoutControlItem.Size = new System.Drawing.Size(80, 30);
            this._filenameLabelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._filenameLabelLayoutControlItem.TextVisible = false;
            // 
            // _nameTextLayoutControlItem
            // 
            this._nameTextLayoutControlItem.Control = this._txtName;
            this._nameTextLayoutControlItem.Location = new System.Drawing.Point(80, 0);
            this._nameTextLayoutControlItem.Name = "_nameTextLayoutControlItem";
            this._nameTextLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._nameTextLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 2;
            this._nameTextLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._nameTextLayoutControlItem.Size = new System.Drawing.Size(566, 30);
            this._nameTextLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._nameTextLayoutControlItem.TextVisible = false;
            // 
            // _directoryControlLayoutControlItem
            // 
            this._directoryControlLayoutControlItem.Control = this._txtFileNameControl;
            this._directoryControlLayoutControlItem.Location = new System.Drawing.Point(80, 30);
            this._directoryControlLayoutControlItem.Name = "_directoryControlLayoutControlItem";
            this._directoryControlLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._directoryControlLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 2;
            this._directoryControlLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._directoryControlLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._directoryControlLayoutControlItem.Size = new System.Drawing.Size(566, 30);
            this._directoryControlLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._directoryControlLayoutControlItem.TextVisible = false;
            // 
            // _buttonLayoutControlItem
            // 
            this._buttonLayoutControlItem.Control = this._btnImportExport;
            this._buttonLayoutControlItem.Location = new System.Drawing.Point(576, 60);
            this._buttonLayoutControlItem.Name = "_buttonLayoutControlItem";
            this._buttonLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 2;
            this._buttonLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._buttonLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._buttonLayoutControlItem.Size = new System.Drawing.Size(70, 39);
            this._buttonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._buttonLayoutControlItem.TextVisible = false;
            // 
            // ImportExportProcDefForm
            // 
            this.AcceptButton = this._btnImportExport;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(666, 119);
            this.Controls.Add(this._rootLayoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportExportProcDefForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import/Export Analysis Definition";
            ((System.ComponentModel.ISupportInitialize) (this._rootLayoutControl)).EndInit();
            this._rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this._txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._nameLabelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._filenameLabelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._nameTextLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._directoryControlLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this._buttonLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private SnSimpleButton _btnImportExport;
        private DevExpress.XtraEditors.LabelControl _lblName;
        private DevExpress.XtraEditors.LabelControl _lblFilename;
        private DevExpress.XtraEditors.TextEdit _txtName;
        private SnDirectoryInputControl _txtFileNameControl;
        private SnLayoutControl _rootLayoutControl;
        private LayoutControlGroup _rootLayoutControlGroup;
        private LayoutControlItem _nameLabelLayoutControlItem;
        private LayoutControlItem _filenameLabelLayoutControlItem;
        private LayoutControlItem _nameTextLayoutControlItem;
        private LayoutControlItem _directoryControlLayoutControlItem;
        private LayoutControlItem _buttonLayoutControlItem;
    }
}
