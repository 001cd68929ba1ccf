/*
 * Lays out the detect row: a layout control fills the 336x29 control and holds one borderless
 * group. That group holds a single item that pins an 88x25 bold "Detect" button to the top right.
 * The button's click goes to detectButton_Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.Controls;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.MainViews.Admin
{
    partial class DetectFilterModule
    {
        private Container components;

        private DevExpress.XtraLayout.LayoutControl detectLayoutControl;
        private SnSimpleButton detectButton;

        private DevExpress.XtraLayout.LayoutControlGroup detectLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem detectLayoutControlItem;

        protected override void InitializeComponent()
        {
            this.detectLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.detectButton = new Solletra.Win.Controls.SnSimpleButton();
            this.detectLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.detectLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();

            ((System.ComponentModel.ISupportInitialize)(this.detectLayoutControl)).BeginInit();
            this.detectLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detectLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detectLayoutControlItem)).BeginInit();
            this.SuspendLayout();

            this.detectLayoutControl.Controls.Add(this.detectButton);
            this.detectLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detectLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.detectLayoutControl.Name = "detectLayoutControl";
            this.detectLayoutControl.Root = this.detectLayoutControlGroup;
            this.detectLayoutControl.Size = new System.Drawing.Size(336, 29);
            this.detectLayoutControl.TabIndex = 3;
            this.detectLayoutControl.Text = "layoutControl1";

            this.detectButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.detectButton.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.detectButton.Appearance.ForeColor = System.Drawing.Color.White;
            this.detectButton.Appearance.Options.UseBackColor = true;
            this.detectButton.Appearance.Options.UseFont = true;
            this.detectButton.Appearance.Options.UseForeColor = true;
            this.detectButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.detectButton.Location = new System.Drawing.Point(228, 2);
            this.detectButton.MaximumSize = new System.Drawing.Size(88, 25);
            this.detectButton.MinimumSize = new System.Drawing.Size(88, 25);
            this.detectButton.Name = "detectButton";
            this.detectButton.Size = new System.Drawing.Size(88, 25);
            this.detectButton.StyleController = this.detectLayoutControl;
            this.detectButton.TabIndex = 1;
            this.detectButton.Text = "Detect";
            this.detectButton.Click += new System.EventHandler(this.detectButton_Click);


            this.detectLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.detectLayoutControlGroup.GroupBordersVisible = false;
            this.detectLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.detectLayoutControlItem });
            this.detectLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.detectLayoutControlGroup.Name = "detectLayoutControlGroup";
            this.detectLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.detectLayoutControlGroup.Size = new System.Drawing.Size(336, 29);
            this.detectLayoutControlGroup.TextVisible = false;

            this.detectLayoutControlItem.Control = this.detectButton;
            this.detectLayoutControlItem.ControlAlignment = ContentAlignment.TopRight;
            this.detectLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.detectLayoutControlItem.Name = "detectLayoutControlItem";
            this.detectLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 20, 2, 2);
            this.detectLayoutControlItem.Size = new System.Drawing.Size(336, 29);
            this.detectLayoutControlItem.Text = "Set by code";
            this.detectLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.detectLayoutControlItem.TextSize = new System.Drawing.Size(57, 13);


            this.Controls.Add(this.detectLayoutControl);
            this.Name = "DetectFilterModule";
            this.Size = new System.Drawing.Size(336, 29);

            ((System.ComponentModel.ISupportInitialize)(this.detectLayoutControl)).EndInit();
            this.detectLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detectLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detectLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
