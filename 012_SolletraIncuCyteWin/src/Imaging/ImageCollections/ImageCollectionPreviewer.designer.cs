using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Imaging.ImageCollections
{

    partial class ImageCollectionPreviewer
    {

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

            if (_imageCollectionComboBox != null)
            {
                _imageCollectionComboBox.ClearItemsSetSelectedNull();
            }

            if (_currentSelectedStack != null)
            {
                foreach (IIncuCyteImage img in _currentSelectedStack.Images)
                {
                    img.Dispose();
                }
            }
            if (this._currentStackSet != null)
            {
                foreach (ImageStack stack in this._currentStackSet.Stacks)
                {
                    foreach (IIncuCyteImage img in stack.Images)
                    {
                        img.Dispose();
                    }
                }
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
            this._imageCollectionGridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._imageCollectionComboBox = new Solletra.Win.Controls.SnComboBoxEdit();

            ((System.ComponentModel.ISupportInitialize)(this._imageCollectionGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._imageCollectionComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _imageCollectionGridControl
            // 
            this._imageCollectionGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._imageCollectionGridControl.Location = new System.Drawing.Point(0, 0);
            this._imageCollectionGridControl.MainView = this.gridView1;

            this._imageCollectionGridControl.Name = "_imageCollectionGridControl";
            this._imageCollectionGridControl.Size = new System.Drawing.Size(612, 175);

            this._imageCollectionGridControl.TabIndex = 1;
            this._imageCollectionGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this._imageCollectionGridControl;
            this.gridView1.Name = "gridView1";

            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // _imageCollectionComboBox
            // 
            this._imageCollectionComboBox.Dock = System.Windows.Forms.DockStyle.Right;
            this._imageCollectionComboBox.Location = new System.Drawing.Point(421, 0);
            this._imageCollectionComboBox.Name = "_imageCollectionComboBox";
            this._imageCollectionComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._imageCollectionComboBox.Size = new System.Drawing.Size(191, 20);
            this._imageCollectionComboBox.TabIndex = 3;
            this._imageCollectionComboBox.SelectedValueChanged += new System.EventHandler(this._imageCollectionComboBox_SelectedValueChanged);
            // 
            // ImageCollectionPreviewer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._imageCollectionComboBox);
            this.Controls.Add(this._imageCollectionGridControl);
            this.Name = "ImageCollectionPreviewer";
            this.Size = new System.Drawing.Size(612, 178);
            ((System.ComponentModel.ISupportInitialize)(this._imageCollectionGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._imageCollectionComboBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code

  
        private DevExpress.XtraGrid.GridControl _imageCollectionGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private SnComboBoxEdit _imageCollectionComboBox;

    }
}
