/*
 * Extends the grid's find panel. The base constructor runs first, then InitializeComponent puts a
 * SearchTipsControl in its own layout item to the right of the clear button. After that the find
 * button is hidden, the edit box gets a visible "Find:" caption and the panel height is set to 33.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.Controls.Grids;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using Solletra.IncuCyte.Models.Domain.Users;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraLayout;
using Solletra.IncuCyte.Win.Controls.Main;

namespace Solletra.IncuCyte.Win.Controls
{
    public class CustomFindControl : FindControl
    {
        private SearchTipsControl _searchTipsControl;
        private LayoutControlItem layoutControlItem1;
        
        public CustomFindControl(ColumnView view, object properties)
            : base(view, properties)
        {
            this.InitializeComponent();
            // This runs after InitializeComponent, so the find button item positioned there takes
            // up no visible space.
            this.lciFindButton.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lciFind.Text = "Find:";
            this.lciFind.TextVisible = true;
            this.lcGroupMain.Padding = new DevExpress.XtraLayout.Utils.Padding(1);
            this.Size = new System.Drawing.Size(this.Size.Width, 33);
        }

        private void InitializeComponent()
        {
            this._searchTipsControl = new SearchTipsControl();
            this.layoutControlItem1 = new LayoutControlItem();
            ((ISupportInitialize)this.lciCloseButton).BeginInit();
            ((ISupportInitialize)this.FindEdit.Properties).BeginInit();
            ((ISupportInitialize)this.lciFind).BeginInit();
            ((ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)this.lciFindButton).BeginInit();
            ((ISupportInitialize)this.lciClearButton).BeginInit();
            ((ISupportInitialize)this.lcGroupMain).BeginInit();
            ((ISupportInitialize)this.layoutControlItem1).BeginInit();
            this.SuspendLayout();
            // 
            // ClearButton
            // 
            this.ClearButton.Location = new System.Drawing.Point(435, 14);
            // 
            // lciCloseButton
            // 
            this.lciCloseButton.Size = new System.Drawing.Size(20, 30);
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(12, 17);
            // 
            // FindEdit
            // 
            this.FindEdit.Location = new System.Drawing.Point(32, 15);
            this.FindEdit.Size = new System.Drawing.Size(335, 20);
            // 
            // lciFind
            // 
            this.lciFind.Size = new System.Drawing.Size(339, 30);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this._searchTipsControl);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(397, 139, 250, 350);
            this.layoutControl1.OptionsView.UseSkinIndents = false;
            this.layoutControl1.Size = new System.Drawing.Size(758, 46);
            this.layoutControl1.Controls.SetChildIndex(this._searchTipsControl, 0);
            this.layoutControl1.Controls.SetChildIndex(this.CloseButton, 0);
            this.layoutControl1.Controls.SetChildIndex(this.FindButton, 0);
            this.layoutControl1.Controls.SetChildIndex(this.FindEdit, 0);
            this.layoutControl1.Controls.SetChildIndex(this.ClearButton, 0);
            // 
            // FindButton
            // 
            this.FindButton.Location = new System.Drawing.Point(371, 14);
            // 
            // lciFindButton
            // 
            this.lciFindButton.Location = new System.Drawing.Point(359, 0);
            this.lciFindButton.Size = new System.Drawing.Size(64, 30);
            // 
            // lciClearButton
            // 
            this.lciClearButton.Location = new System.Drawing.Point(423, 0);
            this.lciClearButton.Size = new System.Drawing.Size(64, 30);
            // 
            // lcGroupMain
            // 
            this.lcGroupMain.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1});
            this.lcGroupMain.OptionsItemText.TextToControlDistance = 5;
            this.lcGroupMain.Size = new System.Drawing.Size(741, 46);
            // 
            // _searchTipsControl
            // 
            this._searchTipsControl.Location = new System.Drawing.Point(502, 15);
            this._searchTipsControl.Name = "searchTipsControl1";
            this._searchTipsControl.Size = new System.Drawing.Size(224, 20);
            this._searchTipsControl.TabIndex = 8;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this._searchTipsControl;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(487, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(234, 30);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // CustomFindControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "MyFindControl";
            this.Size = new System.Drawing.Size(758, 46);
            ((ISupportInitialize)this.lciCloseButton).EndInit();
            ((ISupportInitialize)this.FindEdit.Properties).EndInit();
            ((ISupportInitialize)this.lciFind).EndInit();
            ((ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)this.lciFindButton).EndInit();
            ((ISupportInitialize)this.lciClearButton).EndInit();
            ((ISupportInitialize)this.lcGroupMain).EndInit();
            ((ISupportInitialize)this.layoutControlItem1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
