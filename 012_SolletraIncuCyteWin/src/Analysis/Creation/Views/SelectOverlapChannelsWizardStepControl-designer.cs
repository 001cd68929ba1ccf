/*
 * Lays out four stacked check boxes inside a fill-docked layout control, each wrapped in a layout
 * item fixed at 36 or 37 pixels high, with an 11-pixel left spacer column and a bottom spacer that
 * takes the remaining height. Only the first item carries the bold, red-starred caption. The other
 * three use a single-space caption with the same 120-pixel text width, so their boxes line up
 * under the first.
 */
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Views
{
    partial class SelectOverlapChannelsWizardStepControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._rootLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._mask4CheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._mask3CheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._mask2CheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._mask1CheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this._mask1LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._mask2LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._mask3LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._mask4LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).BeginInit();
            this._rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._mask4CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mask3CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mask2CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mask1CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mask1LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mask2LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mask3LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mask4LayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _rootLayoutControl
            // 
            this._rootLayoutControl.Controls.Add(this._mask4CheckEdit);
            this._rootLayoutControl.Controls.Add(this._mask3CheckEdit);
            this._rootLayoutControl.Controls.Add(this._mask2CheckEdit);
            this._rootLayoutControl.Controls.Add(this._mask1CheckEdit);
            this._rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rootLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControl.Name = "_rootLayoutControl";
            this._rootLayoutControl.Root = this.Root;
            this._rootLayoutControl.Size = new System.Drawing.Size(800, 600);
            this._rootLayoutControl.TabIndex = 0;
            this._rootLayoutControl.Text = "snLayoutControl1";
            // 
            // _mask4CheckEdit
            // 
            this._mask4CheckEdit.Location = new System.Drawing.Point(148, 126);
            this._mask4CheckEdit.Name = "_mask4CheckEdit";
            this._mask4CheckEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._mask4CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this._mask4CheckEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this._mask4CheckEdit.Properties.Appearance.Options.UseBackColor = true;
            this._mask4CheckEdit.Properties.Appearance.Options.UseFont = true;
            this._mask4CheckEdit.Properties.Appearance.Options.UseForeColor = true;
            this._mask4CheckEdit.Properties.Caption = "checkEdit4";
            this._mask4CheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style4;
            this._mask4CheckEdit.Size = new System.Drawing.Size(640, 20);
            this._mask4CheckEdit.StyleController = this._rootLayoutControl;
            this._mask4CheckEdit.TabIndex = 7;
            // 
            // _mask3CheckEdit
            // 
            this._mask3CheckEdit.Location = new System.Drawing.Point(148, 90);
            this._mask3CheckEdit.Name = "_mask3CheckEdit";
            this._mask3CheckEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._mask3CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._mask3CheckEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this._mask3CheckEdit.Properties.Appearance.Options.UseBackColor = true;
            this._mask3CheckEdit.Properties.Appearance.Options.UseFont = true;
            this._mask3CheckEdit.Properties.Appearance.Options.UseForeColor = true;
            this._mask3CheckEdit.Properties.Caption = "checkEdit3";
            this._mask3CheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style4;
            this._mask3CheckEdit.Size = new System.Drawing.Size(640, 20);
            this._mask3CheckEdit.StyleController = this._rootLayoutControl;
            this._mask3CheckEdit.TabIndex = 6;
            // 
            // _mask2CheckEdit
            // 
            this._mask2CheckEdit.Location = new System.Drawing.Point(148, 54);
            this._mask2CheckEdit.Name = "_mask2CheckEdit";
            this._mask2CheckEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._mask2CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._mask2CheckEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this._mask2CheckEdit.Properties.Appearance.Options.UseBackColor = true;
            this._mask2CheckEdit.Properties.Appearance.Options.UseFont = true;
            this._mask2CheckEdit.Properties.Appearance.Options.UseForeColor = true;
            this._mask2CheckEdit.Properties.Caption = "checkEdit2";
            this._mask2CheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style4;
            this._mask2CheckEdit.Size = new System.Drawing.Size(640, 20);
            this._mask2CheckEdit.StyleController = this._rootLayoutControl;
            this._mask2CheckEdit.TabIndex = 5;
            // 
            // _mask1CheckEdit
            // 
            this._mask1CheckEdit.Location = new System.Drawing.Point(148, 18);
            this._mask1CheckEdit.Name = "_mask1CheckEdit";
            this._mask1CheckEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._mask1CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._mask1CheckEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this._mask1CheckEdit.Properties.Appearance.Options.UseBackColor = true;
            this._mask1CheckEdit.Properties.Appearance.Options.UseFont = true;
            this._mask1CheckEdit.Properties.Appearance.Options.UseForeColor = true;
            this._mask1CheckEdit.Properties.Caption = "checkEdit1";
            this._mask1CheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style4;
            this._mask1CheckEdit.Size = new System.Drawing.Size(640, 20);
            this._mask1CheckEdit.StyleController = this._rootLayoutControl;
            this._mask1CheckEdit.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._mask1LayoutControlItem,
            this.emptySpaceItem3,
            this.emptySpaceItem1,
            this._mask2LayoutControlItem,
            this._mask3LayoutControlItem,
            this._mask4LayoutControlItem});
            this.Root.Name = "Root";
            this.Root.OptionsItemText.TextToControlDistance = 35;
            this.Root.Size = new System.Drawing.Size(800, 600);
            this.Root.TextVisible = false;
            // 
            // _mask1LayoutControlItem
            // 
            this._mask1LayoutControlItem.AllowHtmlStringInCaption = true;
            this._mask1LayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._mask1LayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this._mask1LayoutControlItem.Control = this._mask1CheckEdit;
            this._mask1LayoutControlItem.Location = new System.Drawing.Point(11, 0);
            this._mask1LayoutControlItem.MaxSize = new System.Drawing.Size(0, 37);
            this._mask1LayoutControlItem.MinSize = new System.Drawing.Size(194, 37);
            this._mask1LayoutControlItem.Name = "_mask1LayoutControlItem";
            this._mask1LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 7, 7);
            this._mask1LayoutControlItem.Size = new System.Drawing.Size(769, 37);
            this._mask1LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._mask1LayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 1, 0);
            this._mask1LayoutControlItem.Text = "Overlap Mask <color=red>*</color>";
            this._mask1LayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._mask1LayoutControlItem.TextSize = new System.Drawing.Size(120, 16);
            this._mask1LayoutControlItem.TextToControlDistance = 5;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(11, 145);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(769, 435);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(11, 0);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(11, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(11, 580);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _mask2LayoutControlItem
            // 
            this._mask2LayoutControlItem.Control = this._mask2CheckEdit;
            this._mask2LayoutControlItem.Location = new System.Drawing.Point(11, 37);
            this._mask2LayoutControlItem.MaxSize = new System.Drawing.Size(0, 36);
            this._mask2LayoutControlItem.MinSize = new System.Drawing.Size(194, 36);
            this._mask2LayoutControlItem.Name = "_mask2LayoutControlItem";
            this._mask2LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 7, 7);
            this._mask2LayoutControlItem.Size = new System.Drawing.Size(769, 36);
            this._mask2LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._mask2LayoutControlItem.Text = " ";
            this._mask2LayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._mask2LayoutControlItem.TextSize = new System.Drawing.Size(120, 13);
            this._mask2LayoutControlItem.TextToControlDistance = 5;
            // 
            // _mask3LayoutControlItem
            // 
            this._mask3LayoutControlItem.Control = this._mask3CheckEdit;
            this._mask3LayoutControlItem.Location = new System.Drawing.Point(11, 73);
            this._mask3LayoutControlItem.MaxSize = new System.Drawing.Size(0, 36);
            this._mask3LayoutControlItem.MinSize = new System.Drawing.Size(194, 36);
            this._mask3LayoutControlItem.Name = "_mask3LayoutControlItem";
            this._mask3LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 7, 7);
            this._mask3LayoutControlItem.Size = new System.Drawing.Size(769, 36);
            this._mask3LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._mask3LayoutControlItem.Text = " ";
            this._mask3LayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._mask3LayoutControlItem.TextSize = new System.Drawing.Size(120, 13);
            this._mask3LayoutControlItem.TextToControlDistance = 5;
            // 
            // _mask4LayoutControlItem
            // 
            this._mask4LayoutControlItem.Control = this._mask4CheckEdit;
            this._mask4LayoutControlItem.Location = new System.Drawing.Point(11, 109);
            this._mask4LayoutControlItem.MaxSize = new System.Drawing.Size(0, 36);
            this._mask4LayoutControlItem.MinSize = new System.Drawing.Size(194, 36);
            this._mask4LayoutControlItem.Name = "_mask4LayoutControlItem";
            this._mask4LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 7, 7);
            this._mask4LayoutControlItem.Size = new System.Drawing.Size(769, 36);
            this._mask4LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._mask4LayoutControlItem.Text = " ";
            this._mask4LayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._mask4LayoutControlItem.TextSize = new System.Drawing.Size(120, 13);
            this._mask4LayoutControlItem.TextToControlDistance = 5;
            // 
            // SelectOverlapChannelsWizardStepControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._rootLayoutControl);
            this.Name = "SelectOverlapChannelsWizardStepControl";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).EndInit();
            this._rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._mask4CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mask3CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mask2CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mask1CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mask1LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mask2LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mask3LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mask4LayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SnLayoutControl _rootLayoutControl;
        /// <summary>
        /// Group assigned to _rootLayoutControl.Root; the items added to it decide where each box
        /// sits.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private SnCheckEdit _mask4CheckEdit;
        private SnCheckEdit _mask3CheckEdit;
        private SnCheckEdit _mask2CheckEdit;
        private SnCheckEdit _mask1CheckEdit;
        /// <summary>
        /// Its CustomDraw is hooked in the constructor to redraw the caption.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem _mask1LayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem _mask2LayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _mask3LayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _mask4LayoutControlItem;
    }
}
