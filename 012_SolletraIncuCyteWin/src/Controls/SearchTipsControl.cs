/*
 * Shows a "Search Tips:" label with an information balloon beside it, whose popup explains how to
 * find, filter and sort in a table. InitializeComponent places both controls at fixed positions
 * without a layout control. The constructor then copies the title and text from
 * SearchTipsExplanation into the balloon.
 */
#region Using Directives


using DevExpress.Utils;

using Solletra.Win.Controls;

using System.Text;

#endregion //Using Directives

namespace Solletra.IncuCyte.Win.Controls
{
    public class SearchTipsControl : IcControlBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label _searchTips;
        private InformationBalloon _informationBalloon;

        public SearchTipsControl()
        {
            _informationBalloon.BalloonTitle = SearchTipsExplanation.Title;
            _informationBalloon.BalloonText = SearchTipsExplanation.Text;
        }

        /// <summary>
        /// Builds a new explanation on every read, so the constructor's two reads create separate
        /// instances. Each tip ends with a line break, and the trailing AppendLine adds one blank
        /// line after the list.
        /// </summary>
        public Solletra.Messaging.InfoBubbleExplanation SearchTipsExplanation 
        {
            get
            {
                StringBuilder text = new StringBuilder();
                text.AppendLine("- Search the entire table using the “Find” function");
                text.AppendLine("- Search specific columns using the first row of the table");
                text.AppendLine("         + This provides an advanced Filter Editor at the bottom");
                text.AppendLine("- Place the mouse in a column heading for more options:");
                text.AppendLine("         + Left-click the icon in the upper-right corner to filter");
                text.AppendLine("         + Right-click for sorting, customization, etc.");
                text.AppendLine();

                return new Solletra.Messaging.InfoBubbleExplanation("Search Tips", text.ToString());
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
            this._searchTips = new System.Windows.Forms.Label();
            this._informationBalloon = new InformationBalloon();
            this.SuspendLayout();
            // 
            // _searchTips
            // 
            this._searchTips.AutoSize = true;
            this._searchTips.Location = new System.Drawing.Point(4, 3);
            this._searchTips.Name = "_searchTips";
            this._searchTips.Size = new System.Drawing.Size(67, 13);
            this._searchTips.TabIndex = 0;
            this._searchTips.Text = "Search Tips:";
            // 
            // _informationBalloon
            // 
            this._informationBalloon.BalloonText = "";
            this._informationBalloon.BalloonTitle = "";
            this._informationBalloon.CustomIcon = null;
            this._informationBalloon.Icon = ToolTipIconType.Information;
            this._informationBalloon.Location = new System.Drawing.Point(70, 1);
            this._informationBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._informationBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._informationBalloon.Name = "_informationBalloon";
            this._informationBalloon.Size = new System.Drawing.Size(16, 16);
            this._informationBalloon.TabIndex = 1;
            // 
            // SearchTipsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._informationBalloon);
            this.Controls.Add(this._searchTips);
            this.Name = "SearchTipsControl";
            this.Size = new System.Drawing.Size(93, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
