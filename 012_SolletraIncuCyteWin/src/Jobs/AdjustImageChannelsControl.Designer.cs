namespace Solletra.IncuCyte.Win.Jobs
{
	partial class AdjustImageChannelsControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				DisposeEventHandlers();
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
			this.blenderFlyout = new DevExpress.Utils.FlyoutPanel();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this._hideButton = new System.Windows.Forms.Button();
			this.accordionControl1 = new DevExpress.XtraBars.Navigation.AccordionControl();
			this._blenderLabelControl = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.blenderFlyout)).BeginInit();
			this.blenderFlyout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).BeginInit();
			this.SuspendLayout();
			// 
			// blenderFlyout
			// 
			this.blenderFlyout.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
			this.blenderFlyout.Appearance.BorderColor = System.Drawing.Color.FromArgb(51, 56, 59);
			this.blenderFlyout.Appearance.Options.UseBackColor = true;
			this.blenderFlyout.Appearance.Options.UseBorderColor = true;
			this.blenderFlyout.Controls.Add(this.panelControl1);
			this.blenderFlyout.Location = new System.Drawing.Point(3, 3);
			this.blenderFlyout.Name = "blenderFlyout";
			this.blenderFlyout.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Center;
			this.blenderFlyout.OptionsBeakPanel.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
			this.blenderFlyout.OwnerControl = this;
			this.blenderFlyout.Size = new System.Drawing.Size(299, 500);
			this.blenderFlyout.TabIndex = 2;
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this._hideButton);
			this.panelControl1.Controls.Add(this.accordionControl1);
			this.panelControl1.Controls.Add(this._blenderLabelControl);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl1.Location = new System.Drawing.Point(0, 0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(299, 500);
			this.panelControl1.TabIndex = 7;
			// 
			// _hideButton
			// 
			this._hideButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._hideButton.BackColor = System.Drawing.Color.Black;
			this._hideButton.FlatAppearance.BorderSize = 0;
			this._hideButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._hideButton.Image = global::Solletra.IncuCyte.Win.Properties.Resources.LeftArrows_32x32;
			this._hideButton.Location = new System.Drawing.Point(256, 8);
			this._hideButton.Margin = new System.Windows.Forms.Padding(0);
			this._hideButton.Name = "_hideButton";
			this._hideButton.Size = new System.Drawing.Size(32, 32);
			this._hideButton.TabIndex = 40;
			this._hideButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this._hideButton.UseVisualStyleBackColor = false;
			this._hideButton.Click += new System.EventHandler(this._hideButton_Click);
			// 
			// accordionControl1
			// 
			this.accordionControl1.Appearance.AccordionControl.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
			this.accordionControl1.Appearance.AccordionControl.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.accordionControl1.Appearance.AccordionControl.Options.UseBackColor = true;
			this.accordionControl1.Appearance.Item.Hovered.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
			this.accordionControl1.Appearance.Item.Hovered.Font = new System.Drawing.Font("Arial", 12F);
			this.accordionControl1.Appearance.Item.Hovered.ForeColor = System.Drawing.Color.FromArgb(50, 156, 233);
			this.accordionControl1.Appearance.Item.Hovered.Options.UseBackColor = true;
			this.accordionControl1.Appearance.Item.Hovered.Options.UseFont = true;
			this.accordionControl1.Appearance.Item.Hovered.Options.UseForeColor = true;
			this.accordionControl1.Appearance.Item.Normal.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
			this.accordionControl1.Appearance.Item.Normal.Font = new System.Drawing.Font("Arial", 12F);
			this.accordionControl1.Appearance.Item.Normal.ForeColor = System.Drawing.Color.White;
			this.accordionControl1.Appearance.Item.Normal.Options.UseBackColor = true;
			this.accordionControl1.Appearance.Item.Normal.Options.UseFont = true;
			this.accordionControl1.Appearance.Item.Normal.Options.UseForeColor = true;
			this.accordionControl1.Appearance.Item.Pressed.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
			this.accordionControl1.Appearance.Item.Pressed.Font = new System.Drawing.Font("Arial", 12F);
			this.accordionControl1.Appearance.Item.Pressed.ForeColor = System.Drawing.Color.FromArgb(50, 156, 233);
			this.accordionControl1.Appearance.Item.Pressed.Options.UseBackColor = true;
			this.accordionControl1.Appearance.Item.Pressed.Options.UseFont = true;
			this.accordionControl1.Appearance.Item.Pressed.Options.UseForeColor = true;
			this.accordionControl1.Appearance.ItemWithContainer.Hovered.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
			this.accordionControl1.Appearance.ItemWithContainer.Hovered.Font = new System.Drawing.Font("Arial", 12F);
			this.accordionControl1.Appearance.ItemWithContainer.Hovered.ForeColor = System.Drawing.Color.FromArgb(50, 156, 233);
			this.accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseBackColor = true;
			this.accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseFont = true;
			this.accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseForeColor = true;
			this.accordionControl1.Appearance.ItemWithContainer.Normal.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
			this.accordionControl1.Appearance.ItemWithContainer.Normal.Font = new System.Drawing.Font("Arial", 12F);
			this.accordionControl1.Appearance.ItemWithContainer.Normal.ForeColor = System.Drawing.Color.White;
			this.accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseBackColor = true;
			this.accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseFont = true;
			this.accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseForeColor = true;
			this.accordionControl1.Appearance.ItemWithContainer.Pressed.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
			this.accordionControl1.Appearance.ItemWithContainer.Pressed.Font = new System.Drawing.Font("Arial", 12F);
			this.accordionControl1.Appearance.ItemWithContainer.Pressed.ForeColor = System.Drawing.Color.White;
			this.accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseBackColor = true;
			this.accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseFont = true;
			this.accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseForeColor = true;
			this.accordionControl1.DistanceBetweenRootGroups = 0;
			this.accordionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.accordionControl1.ExpandGroupOnHeaderClick = false;
			this.accordionControl1.GroupHeight = 40;
			this.accordionControl1.ItemHeight = 35;
			this.accordionControl1.Location = new System.Drawing.Point(0, 40);
			this.accordionControl1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.accordionControl1.Margin = new System.Windows.Forms.Padding(0);
			this.accordionControl1.MinimumSize = new System.Drawing.Size(276, 0);
			this.accordionControl1.Name = "accordionControl1";
			this.accordionControl1.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
			this.accordionControl1.Size = new System.Drawing.Size(299, 460);
			this.accordionControl1.TabIndex = 5;
			this.accordionControl1.Text = "accordionControl1";
			// 
			// _blenderLabelControl
			// 
			this._blenderLabelControl.Appearance.BackColor = System.Drawing.Color.Black;
			this._blenderLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this._blenderLabelControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(50, 156, 233);
			this._blenderLabelControl.Appearance.Image = global::Solletra.IncuCyte.Win.Properties.Resources.icon_dv_blender;
			this._blenderLabelControl.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._blenderLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this._blenderLabelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._blenderLabelControl.Dock = System.Windows.Forms.DockStyle.Top;
			this._blenderLabelControl.Location = new System.Drawing.Point(0, 0);
			this._blenderLabelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this._blenderLabelControl.LookAndFeel.UseDefaultLookAndFeel = false;
			this._blenderLabelControl.Name = "_blenderLabelControl";
			this._blenderLabelControl.Padding = new System.Windows.Forms.Padding(10, 8, 0, 0);
			this._blenderLabelControl.Size = new System.Drawing.Size(299, 40);
			this._blenderLabelControl.TabIndex = 6;
			this._blenderLabelControl.Text = "          Layers";
			this._blenderLabelControl.Click += new System.EventHandler(this._blenderLabelControl_Click);
			// 
			// AdjustImageChannelsControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.blenderFlyout);
			this.MinimumSize = new System.Drawing.Size(276, 500);
			this.Name = "AdjustImageChannelsControl";
			this.Size = new System.Drawing.Size(276, 500);
			((System.ComponentModel.ISupportInitialize)(this.blenderFlyout)).EndInit();
			this.blenderFlyout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraBars.Navigation.AccordionControl accordionControl1;
		private DevExpress.Utils.FlyoutPanel blenderFlyout;
		private DevExpress.XtraEditors.LabelControl _blenderLabelControl;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private System.Windows.Forms.Button _hideButton;
	}
}
