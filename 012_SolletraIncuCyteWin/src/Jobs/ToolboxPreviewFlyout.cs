/*
 * An action-strip contributor that presents the Tools panel as a flyout. It reports a fixed ID,
 * icon, icon index of 4, tooltip and text to the strip. InitializeComponent places a
 * ToolboxPreviewControl inside a FlyoutPanel that is owned by this control and anchored to its
 * right. The panel is exposed through ActionStripFlyoutPanel, and the inner toolbox through
 * ToolboxControl. The constructor body is empty, so toolsFlyout and toolBox exist only after
 * InitializeComponent has run.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Jobs
{
    public class ToolboxPreviewFlyout : IcControlBase, IActionStripContributor
    {
        #region Form creation
        private IContainer components = null;
        private ToolboxPreviewControl toolBox;

        private DevExpress.Utils.FlyoutPanel toolsFlyout;

        /// <summary>
        /// ToolboxPreviewFlyout Constructor
        /// </summary>
        public ToolboxPreviewFlyout()
        {
        }
        #endregion Form Creation

        #region IActionStripContributor Members

        public Image ActionStripIcon => Properties.Resources.icon_dv_tools;

        public Action CollapseTriggered { get; set; }

        public string ActionStripID => "PreviewActionStrip";

        public event Solletra.Win.Controls.ProgressChangedEventHandler ProgressChanged;
        /// <summary>
        /// Raises ProgressChanged with this control as the sender. It does nothing when there are
        /// no subscribers.
        /// </summary>
        protected virtual void OnProgressChanged(Solletra.Win.Controls.ProgressChangedEventArgs e)
        {
            if (ProgressChanged != null)
            {
                ProgressChanged(this, e);
            }
        }

        int _actionIdx = 4;
        public int ActionStripIconIndex => _actionIdx;

        public string ActionStripIconTooltipText => "Tools";

        /// <summary>
        /// The setter only replaces the field. toolBox stays inside the panel that
        /// InitializeComponent created, so a panel assigned here does not contain it.
        /// </summary>
        public DevExpress.Utils.FlyoutPanel ActionStripFlyoutPanel { get => toolsFlyout; set => toolsFlyout = value; }

        public ToolboxPreviewControl ToolboxControl => toolBox;

        /// <summary>
        /// Hidden from the property grid and left out of designer serialization, so it can only be
        /// assigned in code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ProgressButton ActionStripButton { get; set; }

        public string ActionStripText
        {
            get
            {
                return "Tools";
            }
        }
        #endregion IActionStripContributor Members

        /// <summary>
        /// Standard Dispose
        /// </summary>
        /// <param name="disposing">parameter</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.toolsFlyout = new DevExpress.Utils.FlyoutPanel();
            this.toolBox = new ToolboxPreviewControl();
            ((System.ComponentModel.ISupportInitialize)(this.toolsFlyout)).BeginInit();
            this.toolsFlyout.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolsFlyout
            // 

            this.toolsFlyout.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this.toolsFlyout.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this.toolsFlyout.Appearance.Options.UseBackColor = true;
            this.toolsFlyout.Appearance.Options.UseBorderColor = true;
            this.toolsFlyout.AutoSize = true;
            this.toolsFlyout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.toolsFlyout.Controls.Add(this.toolBox);
            this.toolsFlyout.Location = new System.Drawing.Point(0, 0);
            this.toolsFlyout.Name = "toolsFlyout";
            this.toolsFlyout.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Right;
            this.toolsFlyout.OptionsBeakPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this.toolsFlyout.OwnerControl = this;
            this.toolsFlyout.Size = new System.Drawing.Size(299, 120);
            this.toolsFlyout.TabIndex = 2;
            // 
            // toolBox
            // 
            this.toolBox.AutoSize = true;
            this.toolBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolBox.Location = new System.Drawing.Point(0, 0);
            this.toolBox.MinimumSize = new System.Drawing.Size(299, 120);
            this.toolBox.Name = "toolBox";
            this.toolBox.RulerChecked = false;
            this.toolBox.ShowLegendChecked = true;
            this.toolBox.Size = new System.Drawing.Size(299, 120);
            this.toolBox.TabIndex = 0;
            // 
            // ToolboxPreviewFlyout
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.toolsFlyout);
            this.Name = "ToolboxPreviewFlyout";
            this.Size = new System.Drawing.Size(302, 128);
            ((System.ComponentModel.ISupportInitialize)(this.toolsFlyout)).EndInit();
            this.toolsFlyout.ResumeLayout(false);
            this.toolsFlyout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
