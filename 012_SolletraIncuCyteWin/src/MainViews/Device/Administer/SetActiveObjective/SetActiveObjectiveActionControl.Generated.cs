/*
 * Lays out a single-button row: a fill-docked layout control with one borderless group. That
 * group's only item pins an 88x25 bold "Change" button to the top right. Its click is routed to
 * _changeActiveObjectiveButton_Click.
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

namespace Solletra.IncuCyte.Win.MainViews.Device.Administer.SetActiveObjective
{
    partial class SetActiveObjectiveActionControl
    {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraLayout.LayoutControl _changeObjectiveLayout;
        private SnSimpleButton _changeObjectiveButton;

        private DevExpress.XtraLayout.LayoutControlGroup _changeObjectiveLayoutControlGroup;
        /// <summary>
        /// The item's "Set by code" text is a placeholder that the control's constructor replaces.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem _changeObjectiveLayoutControlItem;

        protected override void InitializeComponent()
        {
            this._changeObjectiveButton = new Solletra.Win.Controls.SnSimpleButton();

            this._changeObjectiveLayout = new DevExpress.XtraLayout.LayoutControl();
            this._changeObjectiveLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._changeObjectiveLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();

            ((System.ComponentModel.ISupportInitialize)(this._changeObjectiveLayout)).BeginInit();
            this._changeObjectiveLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._changeObjectiveLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._changeObjectiveLayoutControlItem)).BeginInit();
            this.SuspendLayout();

            this._changeObjectiveButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this._changeObjectiveButton.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._changeObjectiveButton.Appearance.ForeColor = System.Drawing.Color.White;
            this._changeObjectiveButton.Appearance.Options.UseBackColor = true;
            this._changeObjectiveButton.Appearance.Options.UseFont = true;
            this._changeObjectiveButton.Appearance.Options.UseForeColor = true;
            this._changeObjectiveButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._changeObjectiveButton.Location = new System.Drawing.Point(228, 2);
            this._changeObjectiveButton.MaximumSize = new System.Drawing.Size(88, 25);
            this._changeObjectiveButton.MinimumSize = new System.Drawing.Size(88, 25);
            this._changeObjectiveButton.Name = "_changeObjectiveButton";
            this._changeObjectiveButton.Size = new System.Drawing.Size(88, 25);
            this._changeObjectiveButton.StyleController = this._changeObjectiveLayout;
            this._changeObjectiveButton.TabIndex = 2;
            this._changeObjectiveButton.Text = "Change";
            this._changeObjectiveButton.Click += new System.EventHandler(this._changeActiveObjectiveButton_Click);

            this._changeObjectiveLayout.Controls.Add(this._changeObjectiveButton);
            this._changeObjectiveLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._changeObjectiveLayout.Location = new System.Drawing.Point(0, 0);
            this._changeObjectiveLayout.Name = "_changeObjectiveLayout";
            this._changeObjectiveLayout.Root = this._changeObjectiveLayoutControlGroup;
            this._changeObjectiveLayout.Size = new System.Drawing.Size(336, 29);
            this._changeObjectiveLayout.TabIndex = 4;
            this._changeObjectiveLayout.Text = "layoutControl1";

            this._changeObjectiveLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._changeObjectiveLayoutControlGroup.GroupBordersVisible = false;
            this._changeObjectiveLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._changeObjectiveLayoutControlItem});
            this._changeObjectiveLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._changeObjectiveLayoutControlGroup.Name = "_changeObjectiveLayoutControlGroup";
            this._changeObjectiveLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._changeObjectiveLayoutControlGroup.Size = new System.Drawing.Size(336, 29);
            this._changeObjectiveLayoutControlGroup.TextVisible = false;

            this._changeObjectiveLayoutControlItem.Control = this._changeObjectiveButton;
            this._changeObjectiveLayoutControlItem.ControlAlignment = ContentAlignment.TopRight;
            this._changeObjectiveLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._changeObjectiveLayoutControlItem.Name = "_changeObjectiveLayoutControlItem";
            this._changeObjectiveLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 20, 2, 2);
            this._changeObjectiveLayoutControlItem.Size = new System.Drawing.Size(336, 29);
            this._changeObjectiveLayoutControlItem.Text = "Set by code";
            this._changeObjectiveLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this._changeObjectiveLayoutControlItem.TextSize = new System.Drawing.Size(57, 13);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this._changeObjectiveLayout);
            this.Name = "SetActiveObjectiveActionControl";
            this.Size = new System.Drawing.Size(336, 29);

            ((System.ComponentModel.ISupportInitialize)(this._changeObjectiveLayout)).EndInit();
            this._changeObjectiveLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._changeObjectiveLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._changeObjectiveLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
