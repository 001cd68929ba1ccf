namespace Solletra.IncuCyte.Win.Controls
{
    partial class SnGridFindControlContent
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this._tableLayoutPnl = new System.Windows.Forms.TableLayoutPanel();
            this._btnPnl = new System.Windows.Forms.FlowLayoutPanel();
            this._actionBtn = new DevExpress.XtraEditors.SimpleButton();
            this._deleteBtn = new DevExpress.XtraEditors.SimpleButton();
            this._actionDiv = new System.Windows.Forms.Panel();
            this._selectAll = new DevExpress.XtraEditors.SimpleButton();
            this._deselectAll = new DevExpress.XtraEditors.SimpleButton();
            this._grpBtn = new Solletra.Win.Controls.SnCheckButton();
            this._grpDiv = new System.Windows.Forms.Panel();
            this._refreshSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._copyGridBtn = new DevExpress.XtraEditors.SimpleButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this._vesselSearchControl = new DevExpress.XtraEditors.SearchControl();
            this._div = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this._tableLayoutPnl.SuspendLayout();
            this._btnPnl.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._vesselSearchControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._tableLayoutPnl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(548, 45);
            this.panel1.TabIndex = 9;
            // 
            // _tableLayoutPnl
            // 
            this._tableLayoutPnl.ColumnCount = 2;
            this._tableLayoutPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tableLayoutPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPnl.Controls.Add(this._btnPnl, 0, 0);
            this._tableLayoutPnl.Controls.Add(this.panel3, 1, 0);
            this._tableLayoutPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPnl.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutPnl.Name = "_tableLayoutPnl";
            this._tableLayoutPnl.RowCount = 1;
            this._tableLayoutPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPnl.Size = new System.Drawing.Size(548, 45);
            this._tableLayoutPnl.TabIndex = 24;
            // 
            // _btnPnl
            // 
            this._btnPnl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._btnPnl.AutoSize = true;
            this._btnPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._btnPnl.Controls.Add(this._actionBtn);
            this._btnPnl.Controls.Add(this._deleteBtn);
            this._btnPnl.Controls.Add(this._actionDiv);
            this._btnPnl.Controls.Add(this._selectAll);
            this._btnPnl.Controls.Add(this._deselectAll);
            this._btnPnl.Controls.Add(this._grpBtn);
            this._btnPnl.Controls.Add(this._grpDiv);
            this._btnPnl.Controls.Add(this._refreshSimpleButton);
            this._btnPnl.Controls.Add(this._copyGridBtn);
            this._btnPnl.Location = new System.Drawing.Point(3, 3);
            this._btnPnl.Name = "_btnPnl";
            this._btnPnl.Size = new System.Drawing.Size(280, 38);
            this._btnPnl.TabIndex = 24;
            this._btnPnl.WrapContents = false;
            // 
            // _actionBtn
            // 
            this._actionBtn.AllowFocus = false;
            this._actionBtn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._actionBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._actionBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this._actionBtn.Appearance.Options.UseBackColor = true;
            this._actionBtn.Appearance.Options.UseForeColor = true;
            this._actionBtn.AutoWidthInLayoutControl = true;
            this._actionBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._actionBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._actionBtn.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._actionBtn.Location = new System.Drawing.Point(3, 3);
            this._actionBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._actionBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this._actionBtn.Name = "_actionBtn";
            this._actionBtn.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._actionBtn.Size = new System.Drawing.Size(32, 32);
            this._actionBtn.TabIndex = 31;
            this._actionBtn.Text = "Action";
            // 
            // _deleteBtn
            // 
            this._deleteBtn.AllowFocus = false;
            this._deleteBtn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._deleteBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._deleteBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this._deleteBtn.Appearance.Options.UseBackColor = true;
            this._deleteBtn.Appearance.Options.UseForeColor = true;
            this._deleteBtn.AutoWidthInLayoutControl = true;
            this._deleteBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._deleteBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._deleteBtn.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._deleteBtn.ImageOptions.Image = Solletra.IncuCyte.Win.Properties.Resources.trash_red_24x24;
            this._deleteBtn.Location = new System.Drawing.Point(41, 3);
            this._deleteBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._deleteBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this._deleteBtn.Name = "_deleteBtn";
            this._deleteBtn.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._deleteBtn.Size = new System.Drawing.Size(32, 32);
            this._deleteBtn.TabIndex = 32;
            this._deleteBtn.Text = "Action";
            // 
            // _actionDiv
            // 
            this._actionDiv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._actionDiv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._actionDiv.Location = new System.Drawing.Point(79, 3);
            this._actionDiv.Name = "_actionDiv";
            this._actionDiv.Size = new System.Drawing.Size(1, 32);
            this._actionDiv.TabIndex = 24;
            // 
            // _selectAll
            // 
            this._selectAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._selectAll.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._selectAll.Appearance.ForeColor = System.Drawing.SystemColors.Control;
            this._selectAll.Appearance.Options.UseBackColor = true;
            this._selectAll.Appearance.Options.UseForeColor = true;
            this._selectAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._selectAll.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._selectAll.ImageOptions.Image = Solletra.IncuCyte.Win.Properties.Resources.alignjustify_selected_24x24;
            this._selectAll.Location = new System.Drawing.Point(86, 3);
            this._selectAll.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._selectAll.LookAndFeel.UseDefaultLookAndFeel = false;
            this._selectAll.Name = "_selectAll";
            this._selectAll.Size = new System.Drawing.Size(32, 32);
            this._selectAll.TabIndex = 28;
            // 
            // _deselectAll
            // 
            this._deselectAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._deselectAll.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._deselectAll.Appearance.ForeColor = System.Drawing.SystemColors.Control;
            this._deselectAll.Appearance.Options.UseBackColor = true;
            this._deselectAll.Appearance.Options.UseForeColor = true;
            this._deselectAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._deselectAll.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._deselectAll.ImageOptions.Image = Solletra.IncuCyte.Win.Properties.Resources.alignjustify_24x24;
            this._deselectAll.Location = new System.Drawing.Point(124, 3);
            this._deselectAll.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._deselectAll.LookAndFeel.UseDefaultLookAndFeel = false;
            this._deselectAll.Name = "_deselectAll";
            this._deselectAll.Size = new System.Drawing.Size(32, 32);
            this._deselectAll.TabIndex = 29;
            // 
            // _grpBtn
            // 
            this._grpBtn.AllowFocus = false;
            this._grpBtn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._grpBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._grpBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this._grpBtn.Appearance.Options.UseBackColor = true;
            this._grpBtn.Appearance.Options.UseForeColor = true;
            this._grpBtn.AutoWidthInLayoutControl = true;
            this._grpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._grpBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._grpBtn.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._grpBtn.ImageOptions.Image = Solletra.IncuCyte.Win.Properties.Resources.usergroup_32x32;
            this._grpBtn.Location = new System.Drawing.Point(162, 3);
            this._grpBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._grpBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this._grpBtn.Name = "_grpBtn";
            this._grpBtn.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._grpBtn.Size = new System.Drawing.Size(32, 32);
            this._grpBtn.TabIndex = 30;
            this._grpBtn.ToolTip = "Group by creator";
            // 
            // _grpDiv
            // 
            this._grpDiv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._grpDiv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._grpDiv.Location = new System.Drawing.Point(200, 3);
            this._grpDiv.Name = "_grpDiv";
            this._grpDiv.Size = new System.Drawing.Size(1, 32);
            this._grpDiv.TabIndex = 24;
            // 
            // _refreshSimpleButton
            // 
            this._refreshSimpleButton.AllowFocus = false;
            this._refreshSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._refreshSimpleButton.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._refreshSimpleButton.Appearance.ForeColor = System.Drawing.Color.White;
            this._refreshSimpleButton.Appearance.Options.UseBackColor = true;
            this._refreshSimpleButton.Appearance.Options.UseForeColor = true;
            this._refreshSimpleButton.AutoWidthInLayoutControl = true;
            this._refreshSimpleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._refreshSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._refreshSimpleButton.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._refreshSimpleButton.ImageOptions.Image = Solletra.IncuCyte.Win.Properties.Resources.Refresh_24x24;
            this._refreshSimpleButton.Location = new System.Drawing.Point(207, 3);
            this._refreshSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._refreshSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._refreshSimpleButton.Name = "_refreshSimpleButton";
            this._refreshSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._refreshSimpleButton.Size = new System.Drawing.Size(32, 32);
            this._refreshSimpleButton.TabIndex = 21;
            // 
            // _copyGridBtn
            // 
            this._copyGridBtn.AllowFocus = false;
            this._copyGridBtn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._copyGridBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._copyGridBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this._copyGridBtn.Appearance.Options.UseBackColor = true;
            this._copyGridBtn.Appearance.Options.UseForeColor = true;
            this._copyGridBtn.AutoWidthInLayoutControl = true;
            this._copyGridBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._copyGridBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._copyGridBtn.ImageOptions.Image = Solletra.IncuCyte.Win.Properties.Resources.copy_24x24;
            this._copyGridBtn.Location = new System.Drawing.Point(245, 3);
            this._copyGridBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._copyGridBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this._copyGridBtn.Name = "_copyGridBtn";
            this._copyGridBtn.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._copyGridBtn.Size = new System.Drawing.Size(32, 32);
            this._copyGridBtn.TabIndex = 22;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this._vesselSearchControl);
            this.panel3.Controls.Add(this._div);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(289, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(256, 39);
            this.panel3.TabIndex = 25;
            // 
            // _vesselSearchControl
            // 
            this._vesselSearchControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._vesselSearchControl.Location = new System.Drawing.Point(24, 5);
            this._vesselSearchControl.Name = "_vesselSearchControl";
            this._vesselSearchControl.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._vesselSearchControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this._vesselSearchControl.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._vesselSearchControl.Properties.Appearance.Options.UseBackColor = true;
            this._vesselSearchControl.Properties.Appearance.Options.UseFont = true;
            this._vesselSearchControl.Properties.AppearanceFocused.ForeColor = System.Drawing.Color.Black;
            this._vesselSearchControl.Properties.AppearanceFocused.Options.UseForeColor = true;
            this._vesselSearchControl.Properties.AutoHeight = false;
            this._vesselSearchControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._vesselSearchControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Repository.ClearButton(-1, DevExpress.XtraEditors.ImageLocation.BeforeText, Solletra.IncuCyte.Win.Properties.Resources.clear_24x24, true, true),
            new DevExpress.XtraEditors.Repository.SearchButton(-1, DevExpress.XtraEditors.ImageLocation.BeforeText, Solletra.IncuCyte.Win.Properties.Resources.icon_search_static_24x24, true, true)});
            this._vesselSearchControl.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._vesselSearchControl.Properties.ImmediatePopup = false;
            this._vesselSearchControl.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._vesselSearchControl.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this._vesselSearchControl.Properties.ShowNullValuePromptWhenFocused = true;
            this._vesselSearchControl.Size = new System.Drawing.Size(230, 28);
            this._vesselSearchControl.TabIndex = 7;
            // 
            // _div
            // 
            this._div.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._div.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._div.Location = new System.Drawing.Point(3, 3);
            this._div.Name = "_div";
            this._div.Size = new System.Drawing.Size(1, 32);
            this._div.TabIndex = 23;
            // 
            // SnGridFindControlContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Name = "SnGridFindControlContent";
            this.Size = new System.Drawing.Size(548, 45);
            this.panel1.ResumeLayout(false);
            this._tableLayoutPnl.ResumeLayout(false);
            this._tableLayoutPnl.PerformLayout();
            this._btnPnl.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._vesselSearchControl.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel _div;
        private DevExpress.XtraEditors.SimpleButton _copyGridBtn;
        private DevExpress.XtraEditors.SimpleButton _refreshSimpleButton;
        private DevExpress.XtraEditors.SearchControl _vesselSearchControl;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPnl;
        private System.Windows.Forms.FlowLayoutPanel _btnPnl;
        private DevExpress.XtraEditors.SimpleButton _selectAll;
        private DevExpress.XtraEditors.SimpleButton _deselectAll;
        private System.Windows.Forms.Panel panel3;
        private Solletra.Win.Controls.SnCheckButton _grpBtn;
        private DevExpress.XtraEditors.SimpleButton _actionBtn;
        private System.Windows.Forms.Panel _actionDiv;
        private System.Windows.Forms.Panel _grpDiv;
        private DevExpress.XtraEditors.SimpleButton _deleteBtn;
    }
}
