using System;
using System.Drawing;
using System.Windows.Forms;

using Solletra.IncuCyte.Win.Controls;
using System.ComponentModel;

namespace Solletra.IncuCyte.Win.Imaging.ImageMarking
{
    partial class PrintingMarkGridControl
    {
        private IContainer components = null;
        #region WIN Controls...
        private CustomGridControl _pmGridControl;
        private CustomGridView _gv;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.SimpleButton _delBtn;
        private DevExpress.XtraEditors.SimpleButton _selectAll;
        private DevExpress.XtraEditors.SimpleButton _unSelectAll;
        private DevExpress.XtraEditors.SimpleButton _gotoBtn;
        private Solletra.Win.Controls.InformationBalloon informationBalloon1;
        #endregion WIN Controls...

        #region Win Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeComponent()
        {
            this._pmGridControl = new Solletra.IncuCyte.Win.Controls.CustomGridControl();
            this._gv = new Solletra.IncuCyte.Win.Controls.CustomGridView();
            this._delBtn = new DevExpress.XtraEditors.SimpleButton();
            this._selectAll = new DevExpress.XtraEditors.SimpleButton();
            this._unSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this._gotoBtn = new DevExpress.XtraEditors.SimpleButton();
            this.informationBalloon1 = new Solletra.Win.Controls.InformationBalloon();
            ((System.ComponentModel.ISupportInitialize)(this._pmGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // _pmGridControl
            // 
            this._pmGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pmGridControl.Location = new System.Drawing.Point(0, 3);
            this._pmGridControl.MainView = this._gv;
            this._pmGridControl.Name = "_pmGridControl";
            this._pmGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this._pmGridControl.Size = new System.Drawing.Size(738, 343);
            this._pmGridControl.TabIndex = 0;
            this._pmGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gv});
            // 
            // _gv
            // 
            this._gv.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this._gv.Appearance.HeaderPanel.Options.UseFont = true;
            this._gv.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this._gv.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._gv.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._gv.GridControl = this._pmGridControl;
            this._gv.Name = "_gv";
            this._gv.OptionsFind.AlwaysVisible = true;
            this._gv.OptionsView.ShowAutoFilterRow = true;
            this._gv.OptionsView.ShowGroupPanel = false;
            this._gv.SelectedItem = null;
            this._gv.ColumnFilterChanged += _gv_ColumnFilterChanged;
            // 
            // _delBtn
            // 
            this._delBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._delBtn.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Delete_16x16;
            this._delBtn.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._delBtn.Location = new System.Drawing.Point(657, 352);
            this._delBtn.Name = "_delBtn";
            this._delBtn.Size = new System.Drawing.Size(81, 23);
            this._delBtn.TabIndex = 11;
            this._delBtn.Text = "Delete";
            this._delBtn.Click += new System.EventHandler(this._delBtn_Click);
            // 
            // _selectAll
            // 
            this._selectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._selectAll.Location = new System.Drawing.Point(22, 352);
            this._selectAll.Name = "_selectAll";
            this._selectAll.Size = new System.Drawing.Size(81, 23);
            this._selectAll.TabIndex = 9;
            this._selectAll.Text = "Select All";
            this._selectAll.Click += new System.EventHandler(this._selectAll_Click);
            // 
            // _unSelectAll
            // 
            this._unSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._unSelectAll.Location = new System.Drawing.Point(109, 352);
            this._unSelectAll.Name = "_unSelectAll";
            this._unSelectAll.Size = new System.Drawing.Size(81, 23);
            this._unSelectAll.TabIndex = 10;
            this._unSelectAll.Text = "Unselect All";
            this._unSelectAll.Click += new System.EventHandler(this._unSelectAll_Click);
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // _gotoBtn
            // 
            this._gotoBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._gotoBtn.Location = new System.Drawing.Point(594, 352);
            this._gotoBtn.Name = "_gotoBtn";
            this._gotoBtn.Size = new System.Drawing.Size(57, 23);
            this._gotoBtn.TabIndex = 12;
            this._gotoBtn.Text = "Go To";
            this._gotoBtn.Click += new System.EventHandler(this._gotoBtn_Click);
            // 
            // informationBalloon1
            // 
            this.informationBalloon1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.informationBalloon1.BalloonText = "";
            this.informationBalloon1.BalloonTitle = "";
            this.informationBalloon1.CustomIcon = null;
            this.informationBalloon1.Icon = DevExpress.Utils.ToolTipIconType.Hand;
            this.informationBalloon1.Location = new System.Drawing.Point(2, 355);
            this.informationBalloon1.MaximumSize = new System.Drawing.Size(16, 16);
            this.informationBalloon1.MinimumSize = new System.Drawing.Size(16, 16);
            this.informationBalloon1.Name = "informationBalloon1";
            this.informationBalloon1.Size = new System.Drawing.Size(16, 16);
            this.informationBalloon1.TabIndex = 13;
            // 
            // PrintingMarkGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.informationBalloon1);
            this.Controls.Add(this._gotoBtn);
            this.Controls.Add(this._delBtn);
            this.Controls.Add(this._selectAll);
            this.Controls.Add(this._unSelectAll);
            this.Controls.Add(this._pmGridControl);
            this.Name = "PrintingMarkGridControl";
            this.Size = new System.Drawing.Size(741, 378);
            ((System.ComponentModel.ISupportInitialize)(this._pmGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Win Designer generated code
    }
}
