/*
 * Shows a refresh button beside an information balloon and raises RefreshClicked when the button
 * is clicked. It does no refreshing itself; subscribers do that work. InitializeComponent builds
 * both children and places them in a one-row, two-column table layout. The constructor then fills
 * the balloon from TableRefreshInfo.
 */
#region Using Directives

using DevExpress.Utils;
using DevExpress.XtraEditors;
using Solletra.Messaging;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Win.Properties;
using DevExpress.XtraLayout;
using System.Text;
using System;

#endregion //Using Directives 

namespace Solletra.IncuCyte.Win.Controls
{
    /// <summary>
    /// Button, intended to be used for refreshing a table so that its results set is freshly up-to-date with
    /// the information that is in the database
    /// </summary>
    public class RefreshControl : IcControlBase
    {
        private System.ComponentModel.IContainer components;
        private SimpleButton _refresh;
        private InformationBalloon _informationBalloon;
        private SnLayoutControl _layoutControl;
        private LayoutControlGroup _rootLayoutControlGroup;
        private LayoutControlItem _infoLayoutControlItem;
        private LayoutControlItem _refreshLayoutControlItem;

        public RefreshControl()
        {
            // InitializeComponent creates the balloon with an empty title and text, and these
            // assignments replace them with the explanation.
            _informationBalloon.BalloonTitle = TableRefreshInfo.Title;
            _informationBalloon.BalloonText = TableRefreshInfo.Text;
        }

        public event System.Action RefreshClicked;

        /// <summary>
        /// Notifies listeners that the refresh button was clicked
        /// </summary>
        private void _refresh_Click(object sender, System.EventArgs e)
        {
            // With no subscribers, the click is ignored.
            if(RefreshClicked != null)
                RefreshClicked();
        }

        /// <summary>
        /// Builds a new explanation on every read, so the constructor creates two instances.
        /// </summary>
        private InfoBubbleExplanation TableRefreshInfo
        {
            get
            {
                var text = new StringBuilder();
                text.AppendLine("Most IncuCyte tables are not automatically updated.  Use Refresh to ensure that tables hold the latest data.");
                text.AppendLine();

                return new InfoBubbleExplanation("Table Refresh", text.ToString());
            }
        }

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
            ColumnDefinition columnDefinition1 = new ColumnDefinition();
            ColumnDefinition columnDefinition2 = new ColumnDefinition();
            RowDefinition rowDefinition1 = new RowDefinition();
            this._refresh = new SimpleButton();
            this._layoutControl = new SnLayoutControl();
            this._informationBalloon = new InformationBalloon();
            this._rootLayoutControlGroup = new LayoutControlGroup();
            this._infoLayoutControlItem = new LayoutControlItem();
            this._refreshLayoutControlItem = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._infoLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._refreshLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _refresh
            // 
            this._refresh.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 185, 85);
            this._refresh.Appearance.ForeColor = System.Drawing.Color.White;
            this._refresh.Appearance.Options.UseBackColor = true;
            this._refresh.Appearance.Options.UseForeColor = true;
            this._refresh.AutoWidthInLayoutControl = true;
            this._refresh.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this._refresh.Image = Resources.RefreshArrow_White_16x16;
            this._refresh.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this._refresh.Location = new System.Drawing.Point(22, 2);
            this._refresh.Margin = new System.Windows.Forms.Padding(0);
            this._refresh.MinimumSize = new System.Drawing.Size(75, 0);
            this._refresh.Name = "_refresh";
            this._refresh.Size = new System.Drawing.Size(75, 22);
            this._refresh.TabIndex = 0;
            this._refresh.Text = "Refresh";
            this._refresh.Click += new System.EventHandler(this._refresh_Click);
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._informationBalloon);
            this._layoutControl.Controls.Add(this._refresh);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1942, 121, 669, 472);
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(102, 27);
            this._layoutControl.TabIndex = 2;
            // 
            // _informationBalloon
            // 
            this._informationBalloon.BalloonText = "";
            this._informationBalloon.BalloonTitle = "";
            this._informationBalloon.ContentImage = null;
            this._informationBalloon.CustomIcon = null;
            this._informationBalloon.Icon = ToolTipIconType.Information;
            this._informationBalloon.IconSize = ToolTipIconSize.Large;
            this._informationBalloon.Location = new System.Drawing.Point(2, 6);
            this._informationBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._informationBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._informationBalloon.Name = "_informationBalloon";
            this._informationBalloon.Size = new System.Drawing.Size(16, 16);
            this._informationBalloon.TabIndex = 1;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] {
            this._infoLayoutControlItem,
            this._refreshLayoutControlItem});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition1.Width = 20D;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition2.Width = 82D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2});
            rowDefinition1.Height = 27D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new RowDefinition[] {
            rowDefinition1});
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(102, 27);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _infoLayoutControlItem
            // 
            this._infoLayoutControlItem.Control = this._informationBalloon;
            this._infoLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this._infoLayoutControlItem.FillControlToClientArea = false;
            this._infoLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._infoLayoutControlItem.MaxSize = new System.Drawing.Size(20, 20);
            this._infoLayoutControlItem.MinSize = new System.Drawing.Size(20, 20);
            this._infoLayoutControlItem.Name = "_infoLayoutControlItem";
            this._infoLayoutControlItem.Size = new System.Drawing.Size(20, 27);
            this._infoLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            this._infoLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 4, 0);
            this._infoLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._infoLayoutControlItem.TextVisible = false;
            // 
            // _refreshLayoutControlItem
            // 
            this._refreshLayoutControlItem.Control = this._refresh;
            this._refreshLayoutControlItem.Location = new System.Drawing.Point(20, 0);
            this._refreshLayoutControlItem.Name = "_refreshLayoutControlItem";
            this._refreshLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._refreshLayoutControlItem.Size = new System.Drawing.Size(82, 27);
            this._refreshLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._refreshLayoutControlItem.TextVisible = false;
            // 
            // RefreshControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._layoutControl);
            this.Name = "RefreshControl";
            this.Size = new System.Drawing.Size(102, 27);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._infoLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._refreshLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
