namespace Solletra.IncuCyte.Win.Jobs.ProcDefs.ImageStacks
{
    partial class ImageStackSelectorControl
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
            if (disposing)
            {
                if (_iSet != null)
                {
                    foreach (var stack in _iSet.Stacks)
                    {
                        foreach (var i in stack.Images)
                            if (i != null) i.Dispose();
                    }
                }

                if (components != null)
                {
                    components.Dispose();
                }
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
            pnlButtons = new DevExpress.XtraEditors.PanelControl();
            _addImageButton = new Solletra.Win.Controls.SnClickableUltraFlatButton();
            btnLastScan = new Solletra.Win.Controls.SnClickableUltraFlatButton();
            btnFirstScan = new Solletra.Win.Controls.SnClickableUltraFlatButton();
            _RemoveImageStackButton = new Solletra.Win.Controls.SnClickableUltraFlatButton();
            _stackInfoPanel = new DevExpress.XtraEditors.PanelControl();
            _stackValEdit = new DevExpress.XtraEditors.LabelControl();
            _totalStackSetsLbl = new DevExpress.XtraEditors.LabelControl();
            label1 = new DevExpress.XtraEditors.LabelControl();
            btnNextScan = new Solletra.Win.Controls.SnClickableUltraFlatButton();
            btnPreviousScan = new Solletra.Win.Controls.SnClickableUltraFlatButton();
            _timeLabel = new DevExpress.XtraEditors.LabelControl();
            label5 = new DevExpress.XtraEditors.LabelControl();
            _imageSiteLbl = new DevExpress.XtraEditors.LabelControl();
            label2 = new DevExpress.XtraEditors.LabelControl();
            label6 = new DevExpress.XtraEditors.LabelControl();
            _vesselLbl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)pnlButtons).BeginInit();
            pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_stackInfoPanel).BeginInit();
            _stackInfoPanel.SuspendLayout();
            SuspendLayout();
            // 
            // pnlButtons
            // 
            pnlButtons.Appearance.BackColor = System.Drawing.Color.Transparent;
            pnlButtons.Appearance.Options.UseBackColor = true;
            pnlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlButtons.Controls.Add(_addImageButton);
            pnlButtons.Controls.Add(btnLastScan);
            pnlButtons.Controls.Add(btnFirstScan);
            pnlButtons.Controls.Add(_RemoveImageStackButton);
            pnlButtons.Controls.Add(_stackInfoPanel);
            pnlButtons.Controls.Add(btnNextScan);
            pnlButtons.Controls.Add(btnPreviousScan);
            pnlButtons.Location = new System.Drawing.Point(6, 0);
            pnlButtons.Margin = new System.Windows.Forms.Padding(0);
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Size = new System.Drawing.Size(305, 31);
            pnlButtons.TabIndex = 71;
            pnlButtons.UseDisabledStatePainter = false;
            // 
            // _addImageButton
            // 
            _addImageButton.Appearance.BackColor = System.Drawing.Color.Black;
            _addImageButton.Appearance.ForeColor = System.Drawing.Color.White;
            _addImageButton.Appearance.Options.UseBackColor = true;
            _addImageButton.Appearance.Options.UseForeColor = true;
            _addImageButton.AppearanceDisabled.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            _addImageButton.AppearanceDisabled.Options.UseForeColor = true;
            _addImageButton.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            _addImageButton.AppearanceHovered.Options.UseForeColor = true;
            _addImageButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            _addImageButton.Image = Solletra.IncuCyte.Win.Properties.Resources.add_24x24;
            _addImageButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
            _addImageButton.Location = new System.Drawing.Point(268, 2);
            _addImageButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _addImageButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _addImageButton.Margin = new System.Windows.Forms.Padding(0);
            _addImageButton.Name = "_addImageButton";
            _addImageButton.Size = new System.Drawing.Size(32, 27);
            _addImageButton.TabIndex = 85;
            _addImageButton.ToolTip = "Add Image(s)";
            _addImageButton.UseDefinedAppearances = true;
            _addImageButton.Click += _addImageButton_Click;
            // 
            // btnLastScan
            // 
            btnLastScan.Appearance.BackColor = System.Drawing.Color.Black;
            btnLastScan.Appearance.ForeColor = System.Drawing.Color.Gray;
            btnLastScan.Appearance.Options.UseBackColor = true;
            btnLastScan.Appearance.Options.UseForeColor = true;
            btnLastScan.AppearanceDisabled.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            btnLastScan.AppearanceDisabled.Options.UseForeColor = true;
            btnLastScan.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            btnLastScan.AppearanceHovered.Options.UseForeColor = true;
            btnLastScan.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnLastScan.Enabled = false;
            btnLastScan.Image = Solletra.IncuCyte.Win.Properties.Resources.JumpToEnd;
            btnLastScan.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
            btnLastScan.Location = new System.Drawing.Point(183, 2);
            btnLastScan.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            btnLastScan.LookAndFeel.UseDefaultLookAndFeel = false;
            btnLastScan.Margin = new System.Windows.Forms.Padding(0);
            btnLastScan.Name = "btnLastScan";
            btnLastScan.Size = new System.Drawing.Size(32, 27);
            btnLastScan.TabIndex = 84;
            btnLastScan.UseDefinedAppearances = true;
            // 
            // btnFirstScan
            // 
            btnFirstScan.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnFirstScan.Appearance.BackColor = System.Drawing.Color.Black;
            btnFirstScan.Appearance.ForeColor = System.Drawing.Color.Gray;
            btnFirstScan.Appearance.Options.UseBackColor = true;
            btnFirstScan.Appearance.Options.UseForeColor = true;
            btnFirstScan.AppearanceDisabled.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            btnFirstScan.AppearanceDisabled.Options.UseForeColor = true;
            btnFirstScan.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            btnFirstScan.AppearanceHovered.Options.UseForeColor = true;
            btnFirstScan.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnFirstScan.Enabled = false;
            btnFirstScan.Image = Solletra.IncuCyte.Win.Properties.Resources.JumpToStart;
            btnFirstScan.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
            btnFirstScan.Location = new System.Drawing.Point(14, 2);
            btnFirstScan.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            btnFirstScan.LookAndFeel.UseDefaultLookAndFeel = false;
            btnFirstScan.Margin = new System.Windows.Forms.Padding(0);
            btnFirstScan.Name = "btnFirstScan";
            btnFirstScan.Size = new System.Drawing.Size(29, 27);
            btnFirstScan.TabIndex = 83;
            btnFirstScan.UseDefinedAppearances = true;
            // 
            // _RemoveImageStackButton
            // 
            _RemoveImageStackButton.Appearance.BackColor = System.Drawing.Color.Black;
            _RemoveImageStackButton.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            _RemoveImageStackButton.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            _RemoveImageStackButton.Appearance.Options.UseBackColor = true;
            _RemoveImageStackButton.Appearance.Options.UseFont = true;
            _RemoveImageStackButton.Appearance.Options.UseForeColor = true;
            _RemoveImageStackButton.AppearanceDisabled.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            _RemoveImageStackButton.AppearanceDisabled.Options.UseForeColor = true;
            _RemoveImageStackButton.AppearanceHovered.ForeColor = System.Drawing.Color.Red;
            _RemoveImageStackButton.AppearanceHovered.Options.UseForeColor = true;
            _RemoveImageStackButton.Image = Solletra.IncuCyte.Win.Properties.Resources.trash_red_24x24;
            _RemoveImageStackButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
            _RemoveImageStackButton.Location = new System.Drawing.Point(232, 2);
            _RemoveImageStackButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _RemoveImageStackButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _RemoveImageStackButton.Margin = new System.Windows.Forms.Padding(0);
            _RemoveImageStackButton.Name = "_RemoveImageStackButton";
            _RemoveImageStackButton.Size = new System.Drawing.Size(29, 27);
            _RemoveImageStackButton.TabIndex = 82;
            _RemoveImageStackButton.ToolTip = "Remove Image";
            _RemoveImageStackButton.UseDefinedAppearances = true;
            _RemoveImageStackButton.Click += _RemoveImageStackButton_Click;
            // 
            // _stackInfoPanel
            // 
            _stackInfoPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _stackInfoPanel.Controls.Add(_stackValEdit);
            _stackInfoPanel.Controls.Add(_totalStackSetsLbl);
            _stackInfoPanel.Controls.Add(label1);
            _stackInfoPanel.Location = new System.Drawing.Point(82, -1);
            _stackInfoPanel.Name = "_stackInfoPanel";
            _stackInfoPanel.Size = new System.Drawing.Size(68, 29);
            _stackInfoPanel.TabIndex = 72;
            _stackInfoPanel.UseDisabledStatePainter = false;
            // 
            // _stackValEdit
            // 
            _stackValEdit.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            _stackValEdit.Appearance.ForeColor = System.Drawing.Color.LightGray;
            _stackValEdit.Location = new System.Drawing.Point(14, 8);
            _stackValEdit.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _stackValEdit.LookAndFeel.UseDefaultLookAndFeel = false;
            _stackValEdit.Name = "_stackValEdit";
            _stackValEdit.Size = new System.Drawing.Size(14, 16);
            _stackValEdit.TabIndex = 81;
            _stackValEdit.Text = "99";
            // 
            // _totalStackSetsLbl
            // 
            _totalStackSetsLbl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            _totalStackSetsLbl.Appearance.ForeColor = System.Drawing.Color.LightGray;
            _totalStackSetsLbl.Location = new System.Drawing.Point(52, 8);
            _totalStackSetsLbl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _totalStackSetsLbl.LookAndFeel.UseDefaultLookAndFeel = false;
            _totalStackSetsLbl.Name = "_totalStackSetsLbl";
            _totalStackSetsLbl.Size = new System.Drawing.Size(90, 16);
            _totalStackSetsLbl.TabIndex = 2;
            _totalStackSetsLbl.Text = "99[set by code]";
            // 
            // label1
            // 
            label1.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            label1.Appearance.ForeColor = System.Drawing.Color.LightGray;
            label1.Location = new System.Drawing.Point(34, 8);
            label1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            label1.LookAndFeel.UseDefaultLookAndFeel = false;
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(14, 16);
            label1.TabIndex = 1;
            label1.Text = "of ";
            // 
            // btnNextScan
            // 
            btnNextScan.Appearance.BackColor = System.Drawing.Color.Black;
            btnNextScan.Appearance.ForeColor = System.Drawing.Color.Gray;
            btnNextScan.Appearance.Options.UseBackColor = true;
            btnNextScan.Appearance.Options.UseForeColor = true;
            btnNextScan.AppearanceDisabled.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            btnNextScan.AppearanceDisabled.Options.UseForeColor = true;
            btnNextScan.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            btnNextScan.AppearanceHovered.Options.UseForeColor = true;
            btnNextScan.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnNextScan.Enabled = false;
            btnNextScan.Image = Solletra.IncuCyte.Win.Properties.Resources.RightArrow;
            btnNextScan.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
            btnNextScan.Location = new System.Drawing.Point(151, 2);
            btnNextScan.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            btnNextScan.LookAndFeel.UseDefaultLookAndFeel = false;
            btnNextScan.Margin = new System.Windows.Forms.Padding(0);
            btnNextScan.Name = "btnNextScan";
            btnNextScan.Size = new System.Drawing.Size(29, 27);
            btnNextScan.TabIndex = 70;
            btnNextScan.UseDefinedAppearances = true;
            // 
            // btnPreviousScan
            // 
            btnPreviousScan.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnPreviousScan.Appearance.BackColor = System.Drawing.Color.Black;
            btnPreviousScan.Appearance.ForeColor = System.Drawing.Color.Gray;
            btnPreviousScan.Appearance.Options.UseBackColor = true;
            btnPreviousScan.Appearance.Options.UseForeColor = true;
            btnPreviousScan.AppearanceDisabled.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            btnPreviousScan.AppearanceDisabled.Options.UseForeColor = true;
            btnPreviousScan.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            btnPreviousScan.AppearanceHovered.Options.UseForeColor = true;
            btnPreviousScan.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnPreviousScan.Enabled = false;
            btnPreviousScan.Image = Solletra.IncuCyte.Win.Properties.Resources.LeftArrow;
            btnPreviousScan.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
            btnPreviousScan.Location = new System.Drawing.Point(46, 2);
            btnPreviousScan.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            btnPreviousScan.LookAndFeel.UseDefaultLookAndFeel = false;
            btnPreviousScan.Margin = new System.Windows.Forms.Padding(0);
            btnPreviousScan.Name = "btnPreviousScan";
            btnPreviousScan.Size = new System.Drawing.Size(29, 27);
            btnPreviousScan.TabIndex = 69;
            btnPreviousScan.UseDefinedAppearances = true;
            // 
            // _timeLabel
            // 
            _timeLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            _timeLabel.Appearance.ForeColor = System.Drawing.Color.LightGray;
            _timeLabel.Location = new System.Drawing.Point(100, 69);
            _timeLabel.Name = "_timeLabel";
            _timeLabel.Size = new System.Drawing.Size(76, 16);
            _timeLabel.TabIndex = 80;
            _timeLabel.Text = "[set by code]";
            // 
            // label5
            // 
            label5.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            label5.Appearance.ForeColor = System.Drawing.Color.LightGray;
            label5.Location = new System.Drawing.Point(62, 69);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(32, 16);
            label5.TabIndex = 79;
            label5.Text = "Time:";
            // 
            // _imageSiteLbl
            // 
            _imageSiteLbl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            _imageSiteLbl.Appearance.ForeColor = System.Drawing.Color.LightGray;
            _imageSiteLbl.Location = new System.Drawing.Point(100, 89);
            _imageSiteLbl.Name = "_imageSiteLbl";
            _imageSiteLbl.Size = new System.Drawing.Size(76, 16);
            _imageSiteLbl.TabIndex = 77;
            _imageSiteLbl.Text = "[set by code]";
            // 
            // label2
            // 
            label2.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            label2.Appearance.ForeColor = System.Drawing.Color.LightGray;
            label2.Location = new System.Drawing.Point(15, 50);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(79, 16);
            label2.TabIndex = 72;
            label2.Text = "Vessel Label:";
            // 
            // label6
            // 
            label6.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            label6.Appearance.ForeColor = System.Drawing.Color.LightGray;
            label6.Location = new System.Drawing.Point(28, 89);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(66, 16);
            label6.TabIndex = 76;
            label6.Text = "Image Site:";
            // 
            // _vesselLbl
            // 
            _vesselLbl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            _vesselLbl.Appearance.ForeColor = System.Drawing.Color.LightGray;
            _vesselLbl.Location = new System.Drawing.Point(100, 50);
            _vesselLbl.Name = "_vesselLbl";
            _vesselLbl.Size = new System.Drawing.Size(76, 16);
            _vesselLbl.TabIndex = 73;
            _vesselLbl.Text = "[set by code]";
            // 
            // ImageStackSelectorControl
            // 
            Appearance.BackColor = System.Drawing.Color.Black;
            Appearance.ForeColor = System.Drawing.Color.LightGray;
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(_timeLabel);
            Controls.Add(label5);
            Controls.Add(_vesselLbl);
            Controls.Add(label6);
            Controls.Add(_imageSiteLbl);
            Controls.Add(label2);
            Controls.Add(pnlButtons);
            LookAndFeel.SkinName = "DevExpress Dark Style";
            LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            LookAndFeel.UseDefaultLookAndFeel = false;
            MinimumSize = new System.Drawing.Size(217, 31);
            Name = "ImageStackSelectorControl";
            Size = new System.Drawing.Size(316, 31);
            ((System.ComponentModel.ISupportInitialize)pnlButtons).EndInit();
            pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_stackInfoPanel).EndInit();
            _stackInfoPanel.ResumeLayout(false);
            _stackInfoPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion

        protected Solletra.Win.Controls.SnClickableUltraFlatButton btnNextScan;
        private DevExpress.XtraEditors.PanelControl pnlButtons;
        protected Solletra.Win.Controls.SnClickableUltraFlatButton btnPreviousScan;
        private DevExpress.XtraEditors.PanelControl _stackInfoPanel;
        private DevExpress.XtraEditors.LabelControl _totalStackSetsLbl;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl _vesselLbl;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.LabelControl _imageSiteLbl;
        private DevExpress.XtraEditors.LabelControl _timeLabel;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.LabelControl _stackValEdit;
        private Solletra.Win.Controls.SnClickableUltraFlatButton _RemoveImageStackButton;
        protected Solletra.Win.Controls.SnClickableUltraFlatButton btnLastScan;
        protected Solletra.Win.Controls.SnClickableUltraFlatButton btnFirstScan;
        protected Solletra.Win.Controls.SnClickableUltraFlatButton _addImageButton;
    }
}
