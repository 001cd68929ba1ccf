namespace Solletra.IncuCyte.Win.Jobs.ProcDefs
{
	partial class StartPreviewWithStatusControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		protected override void InitializeComponent()
		{
			this._marqueeBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
			this._startPreviewFlyoutPanel = new DevExpress.Utils.FlyoutPanel();
			this.accordionControl1 = new DevExpress.XtraBars.Navigation.AccordionControl();
			this._previewAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
			this._startPreviewPanel = new DevExpress.XtraEditors.PanelControl();
			this._currentOrAllToggle = new Solletra.Win.Controls.SnRoundToggleSwitchControl();
			this._cancelPreviewBtn = new DevExpress.XtraEditors.SimpleButton();
			this._startPreviewBtn = new DevExpress.XtraEditors.SimpleButton();
			this._previewAccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this._progressPanel = new DevExpress.XtraEditors.PanelControl();
			this._modeLabel = new DevExpress.XtraEditors.LabelControl();
			this._statusLabel = new DevExpress.XtraEditors.LabelControl();
			this._progressBar = new DevExpress.XtraEditors.ProgressBarControl();
			this.panel1 = new DevExpress.XtraEditors.PanelControl();
			this._imageCountFeedback = new DevExpress.XtraEditors.LabelControl();
			this._procStackLabel = new DevExpress.XtraEditors.LabelControl();
			this._imageCollectionLabel = new DevExpress.XtraEditors.LabelControl();
			this._actionButton = new Solletra.Win.Controls.SnDropDownButton();
			this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
			( (System.ComponentModel.ISupportInitialize)( this._marqueeBar.Properties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this._startPreviewFlyoutPanel ) ).BeginInit();
			this._startPreviewFlyoutPanel.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.accordionControl1 ) ).BeginInit();
			this.accordionControl1.SuspendLayout();
			this._previewAccordionContentContainer.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this._startPreviewPanel ) ).BeginInit();
			this._startPreviewPanel.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this._progressPanel ) ).BeginInit();
			this._progressPanel.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this._progressBar.Properties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.panel1 ) ).BeginInit();
			this.panel1.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.groupBox1 ) ).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _marqueeBar
			// 
			this._marqueeBar.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
			| System.Windows.Forms.AnchorStyles.Right ) ) );
			this._marqueeBar.EditValue = 0;
			this._marqueeBar.Enabled = false;
			this._marqueeBar.Location = new System.Drawing.Point( 0, 33 );
			this._marqueeBar.Name = "_marqueeBar";
			this._marqueeBar.Size = new System.Drawing.Size( 262, 23 );
			this._marqueeBar.TabIndex = 2;
			// 
			// _startPreviewFlyoutPanel
			// 
			this._startPreviewFlyoutPanel.Appearance.BackColor = System.Drawing.Color.FromArgb( 51, 56, 59 );
			this._startPreviewFlyoutPanel.Appearance.Options.UseBackColor = true;
			this._startPreviewFlyoutPanel.Controls.Add( this.accordionControl1 );
			this._startPreviewFlyoutPanel.Location = new System.Drawing.Point( 0, 0 );
			this._startPreviewFlyoutPanel.Name = "_startPreviewFlyoutPanel";
			this._startPreviewFlyoutPanel.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Right;
			this._startPreviewFlyoutPanel.OptionsBeakPanel.BackColor = System.Drawing.Color.FromArgb( 51, 56, 59 );
			this._startPreviewFlyoutPanel.Size = new System.Drawing.Size( 299, 125 );
			this._startPreviewFlyoutPanel.TabIndex = 8;
			// 
			// accordionControl1
			// 
			this.accordionControl1.Appearance.AccordionControl.BackColor = System.Drawing.Color.FromArgb( 51, 56, 59 );
			this.accordionControl1.Appearance.AccordionControl.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.accordionControl1.Appearance.AccordionControl.Options.UseBackColor = true;
			this.accordionControl1.Appearance.Item.Hovered.BackColor = System.Drawing.Color.Black;
			this.accordionControl1.Appearance.Item.Hovered.Font = new System.Drawing.Font( "Arial", 12F );
			this.accordionControl1.Appearance.Item.Hovered.ForeColor = System.Drawing.Color.FromArgb( 50, 156, 233 );
			this.accordionControl1.Appearance.Item.Hovered.Options.UseBackColor = true;
			this.accordionControl1.Appearance.Item.Hovered.Options.UseFont = true;
			this.accordionControl1.Appearance.Item.Hovered.Options.UseForeColor = true;
			this.accordionControl1.Appearance.Item.Normal.BackColor = System.Drawing.Color.Black;
			this.accordionControl1.Appearance.Item.Normal.Font = new System.Drawing.Font( "Arial", 12F );
			this.accordionControl1.Appearance.Item.Normal.ForeColor = System.Drawing.Color.White;
			this.accordionControl1.Appearance.Item.Normal.Options.UseBackColor = true;
			this.accordionControl1.Appearance.Item.Normal.Options.UseFont = true;
			this.accordionControl1.Appearance.Item.Normal.Options.UseForeColor = true;
			this.accordionControl1.Appearance.Item.Pressed.BackColor = System.Drawing.Color.Black;
			this.accordionControl1.Appearance.Item.Pressed.Font = new System.Drawing.Font( "Arial", 12F );
			this.accordionControl1.Appearance.Item.Pressed.ForeColor = System.Drawing.Color.FromArgb( 50, 156, 233 );
			this.accordionControl1.Appearance.Item.Pressed.Options.UseBackColor = true;
			this.accordionControl1.Appearance.Item.Pressed.Options.UseFont = true;
			this.accordionControl1.Appearance.Item.Pressed.Options.UseForeColor = true;
			this.accordionControl1.Appearance.ItemWithContainer.Hovered.BackColor = System.Drawing.Color.Black;
			this.accordionControl1.Appearance.ItemWithContainer.Hovered.Font = new System.Drawing.Font( "Arial", 12F );
			this.accordionControl1.Appearance.ItemWithContainer.Hovered.ForeColor = System.Drawing.Color.FromArgb( 50, 156, 233 );
			this.accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseBackColor = true;
			this.accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseFont = true;
			this.accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseForeColor = true;
			this.accordionControl1.Appearance.ItemWithContainer.Normal.BackColor = System.Drawing.Color.Black;
			this.accordionControl1.Appearance.ItemWithContainer.Normal.Font = new System.Drawing.Font( "Arial", 12F );
			this.accordionControl1.Appearance.ItemWithContainer.Normal.ForeColor = System.Drawing.Color.White;
			this.accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseBackColor = true;
			this.accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseFont = true;
			this.accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseForeColor = true;
			this.accordionControl1.Appearance.ItemWithContainer.Pressed.BackColor = System.Drawing.Color.Black;
			this.accordionControl1.Appearance.ItemWithContainer.Pressed.Font = new System.Drawing.Font( "Arial", 12F );
			this.accordionControl1.Appearance.ItemWithContainer.Pressed.ForeColor = System.Drawing.Color.White;
			this.accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseBackColor = true;
			this.accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseFont = true;
			this.accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseForeColor = true;
			this.accordionControl1.Controls.Add( this._previewAccordionContentContainer );
			this.accordionControl1.DistanceBetweenRootGroups = 0;
			this.accordionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.accordionControl1.Elements.AddRange( new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
			this._previewAccordionElement} );
			this.accordionControl1.GroupHeight = 40;
			this.accordionControl1.Location = new System.Drawing.Point( 0, 0 );
			this.accordionControl1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.accordionControl1.MinimumSize = new System.Drawing.Size( 283, 0 );
			this.accordionControl1.Name = "accordionControl1";
			this.accordionControl1.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Hidden;
			this.accordionControl1.Size = new System.Drawing.Size( 299, 125 );
			this.accordionControl1.TabIndex = 9;
			this.accordionControl1.Text = "accordionControl1";
			// 
			// _previewAccordionContentContainer
			// 
			this._previewAccordionContentContainer.AlwaysScrollActiveControlIntoView = false;
			this._previewAccordionContentContainer.Controls.Add( this._startPreviewPanel );
			this._previewAccordionContentContainer.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this._previewAccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
			this._previewAccordionContentContainer.LookAndFeel.UseWindowsXPTheme = true;
			this._previewAccordionContentContainer.Margin = new System.Windows.Forms.Padding( 0 );
			this._previewAccordionContentContainer.Name = "_previewAccordionContentContainer";
			this._previewAccordionContentContainer.Size = new System.Drawing.Size( 282, 70 );
			this._previewAccordionContentContainer.TabIndex = 1;
			// 
			// _startPreviewPanel
			// 
			this._startPreviewPanel.Appearance.BackColor = System.Drawing.Color.FromArgb( 51, 56, 59 );
			this._startPreviewPanel.Appearance.Options.UseBackColor = true;
			this._startPreviewPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._startPreviewPanel.Controls.Add( this._currentOrAllToggle );
			this._startPreviewPanel.Controls.Add( this._cancelPreviewBtn );
			this._startPreviewPanel.Controls.Add( this._startPreviewBtn );
			this._startPreviewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._startPreviewPanel.Location = new System.Drawing.Point( 0, 0 );
			this._startPreviewPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this._startPreviewPanel.LookAndFeel.UseDefaultLookAndFeel = false;
			this._startPreviewPanel.Name = "_startPreviewPanel";
			this._startPreviewPanel.Size = new System.Drawing.Size( 282, 70 );
			this._startPreviewPanel.TabIndex = 8;
			// 
			// _currentOrAllToggle
			// 
			this._currentOrAllToggle.BackColor = System.Drawing.Color.FromArgb( 51, 56, 59 );
			this._currentOrAllToggle.Checked = true;
			this._currentOrAllToggle.CheckedColor = System.Drawing.Color.FromArgb( 50, 156, 233 );
			this._currentOrAllToggle.CheckedText = "All";
			this._currentOrAllToggle.Font = new System.Drawing.Font( "Arial", 12F );
			this._currentOrAllToggle.ForeColor = System.Drawing.Color.White;
			this._currentOrAllToggle.Location = new System.Drawing.Point( 2, 2 );
			this._currentOrAllToggle.Margin = new System.Windows.Forms.Padding( 4, 4, 4, 4 );
			this._currentOrAllToggle.Name = "_currentOrAllToggle";
			this._currentOrAllToggle.Size = new System.Drawing.Size( 133, 30 );
			this._currentOrAllToggle.TabIndex = 4;
			this._currentOrAllToggle.ToggleColor = System.Drawing.Color.White;
			this._currentOrAllToggle.UncheckedColor = System.Drawing.Color.FromArgb( 50, 156, 233 );
			this._currentOrAllToggle.UncheckedText = "Current";
			// 
			// _cancelPreviewBtn
			// 
			this._cancelPreviewBtn.Appearance.BackColor = System.Drawing.Color.FromArgb( 51, 56, 59 );
			this._cancelPreviewBtn.Appearance.BorderColor = System.Drawing.Color.LightGray;
			this._cancelPreviewBtn.Appearance.Font = new System.Drawing.Font( "Arial", 12F );
			this._cancelPreviewBtn.Appearance.ForeColor = System.Drawing.Color.White;
			this._cancelPreviewBtn.Appearance.Options.UseBackColor = true;
			this._cancelPreviewBtn.Appearance.Options.UseBorderColor = true;
			this._cancelPreviewBtn.Appearance.Options.UseFont = true;
			this._cancelPreviewBtn.Appearance.Options.UseForeColor = true;
			this._cancelPreviewBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this._cancelPreviewBtn.Location = new System.Drawing.Point( 3, 40 );
			this._cancelPreviewBtn.Name = "_cancelPreviewBtn";
			this._cancelPreviewBtn.Size = new System.Drawing.Size( 277, 25 );
			this._cancelPreviewBtn.TabIndex = 6;
			this._cancelPreviewBtn.Text = _CancelText;
			this._cancelPreviewBtn.Visible = false;
			this._cancelPreviewBtn.Click += new System.EventHandler( this._cancelPreviewBtn_Click );
			// 
			// _startPreviewBtn
			// 
			this._startPreviewBtn.Appearance.BackColor = System.Drawing.Color.FromArgb( 51, 56, 59 );
			this._startPreviewBtn.Appearance.BorderColor = System.Drawing.Color.LightGray;
			this._startPreviewBtn.Appearance.Font = new System.Drawing.Font( "Arial", 12F );
			this._startPreviewBtn.Appearance.ForeColor = System.Drawing.Color.White;
			this._startPreviewBtn.Appearance.Options.UseBackColor = true;
			this._startPreviewBtn.Appearance.Options.UseBorderColor = true;
			this._startPreviewBtn.Appearance.Options.UseFont = true;
			this._startPreviewBtn.Appearance.Options.UseForeColor = true;
			this._startPreviewBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this._startPreviewBtn.Location = new System.Drawing.Point( 3, 40 );
			this._startPreviewBtn.Name = "_startPreviewBtn";
			this._startPreviewBtn.Size = new System.Drawing.Size( 277, 25 );
			this._startPreviewBtn.TabIndex = 5;
			this._startPreviewBtn.Text = "Start Preview";
			this._startPreviewBtn.Click += new System.EventHandler( this._startPreviewBtn_Click );
			// 
			// _previewAccordionElement
			// 
			this._previewAccordionElement.Appearance.Disabled.Font = new System.Drawing.Font( "Arial", 12F, System.Drawing.FontStyle.Bold );
			this._previewAccordionElement.Appearance.Disabled.ForeColor = System.Drawing.Color.FromArgb( 50, 156, 233 );
			this._previewAccordionElement.Appearance.Disabled.Options.UseFont = true;
			this._previewAccordionElement.Appearance.Disabled.Options.UseForeColor = true;
			this._previewAccordionElement.Appearance.Hovered.Font = new System.Drawing.Font( "Arial", 12F, System.Drawing.FontStyle.Bold );
			this._previewAccordionElement.Appearance.Hovered.ForeColor = System.Drawing.Color.FromArgb( 50, 156, 233 );
			this._previewAccordionElement.Appearance.Hovered.Options.UseFont = true;
			this._previewAccordionElement.Appearance.Hovered.Options.UseForeColor = true;
			this._previewAccordionElement.Appearance.Normal.Font = new System.Drawing.Font( "Arial", 12F, System.Drawing.FontStyle.Bold );
			this._previewAccordionElement.Appearance.Normal.ForeColor = System.Drawing.Color.FromArgb( 50, 156, 233 );
			this._previewAccordionElement.Appearance.Normal.Options.UseFont = true;
			this._previewAccordionElement.Appearance.Normal.Options.UseForeColor = true;
			this._previewAccordionElement.Appearance.Pressed.Font = new System.Drawing.Font( "Arial", 12F, System.Drawing.FontStyle.Bold );
			this._previewAccordionElement.Appearance.Pressed.ForeColor = System.Drawing.Color.FromArgb( 50, 156, 233 );
			this._previewAccordionElement.Appearance.Pressed.Options.UseFont = true;
			this._previewAccordionElement.Appearance.Pressed.Options.UseForeColor = true;
			this._previewAccordionElement.ContentContainer = this._previewAccordionContentContainer;
			this._previewAccordionElement.Elements.AddRange( new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
			this.accordionControlElement1} );
			this._previewAccordionElement.Expanded = true;
			this._previewAccordionElement.ImageLayoutMode = DevExpress.XtraBars.Navigation.ImageLayoutMode.OriginalSize;
			this._previewAccordionElement.Name = "_previewAccordionElement";
			this._previewAccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this._previewAccordionElement.Text = "Preview";
			// 
			// accordionControlElement1
			// 
			this.accordionControlElement1.Expanded = true;
			this.accordionControlElement1.Name = "accordionControlElement1";
			this.accordionControlElement1.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this.accordionControlElement1.Text = "Element1";
			this.accordionControlElement1.Visible = false;
			// 
			// _progressPanel
			// 
			this._progressPanel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
			this._progressPanel.Controls.Add( this._imageCollectionLabel );
			this._progressPanel.Controls.Add( this.panel1 );
			this._progressPanel.Controls.Add( this._progressBar );
			this._progressPanel.Controls.Add( this._statusLabel );
			this._progressPanel.Controls.Add( this._modeLabel );
			this._progressPanel.Location = new System.Drawing.Point( 3, 52 );
			this._progressPanel.Name = "_progressPanel";
			this._progressPanel.Size = new System.Drawing.Size( 593, 84 );
			this._progressPanel.TabIndex = 6;
			// 
			// _modeLabel
			// 
			this._modeLabel.Location = new System.Drawing.Point( 54, 2 );
			this._modeLabel.Name = "_modeLabel";
			this._modeLabel.Size = new System.Drawing.Size( 64, 13 );
			this._modeLabel.TabIndex = 4;
			this._modeLabel.Text = "[set by code]";
			// 
			// _statusLabel
			// 
			this._statusLabel.Location = new System.Drawing.Point( 0, 2 );
			this._statusLabel.Name = "_statusLabel";
			this._statusLabel.Size = new System.Drawing.Size( 35, 13 );
			this._statusLabel.TabIndex = 3;
			this._statusLabel.Text = "Status:";
			// 
			// _progressBar
			// 
			this._progressBar.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
			| System.Windows.Forms.AnchorStyles.Right ) ) );
			this._progressBar.Enabled = false;
			this._progressBar.Location = new System.Drawing.Point( 0, 33 );
			this._progressBar.Name = "_progressBar";
			this._progressBar.Size = new System.Drawing.Size( 593, 23 );
			this._progressBar.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.panel1.Controls.Add( this._procStackLabel );
			this.panel1.Controls.Add( this._imageCountFeedback );
			this.panel1.Location = new System.Drawing.Point( 199, 59 );
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size( 192, 19 );
			this.panel1.TabIndex = 5;
			// 
			// _imageCountFeedback
			// 
			this._imageCountFeedback.Location = new System.Drawing.Point( 123, 2 );
			this._imageCountFeedback.Name = "_imageCountFeedback";
			this._imageCountFeedback.Size = new System.Drawing.Size( 64, 13 );
			this._imageCountFeedback.TabIndex = 7;
			this._imageCountFeedback.Text = "[set by code]";
			this._imageCountFeedback.Visible = false;
			// 
			// _procStackLabel
			// 
			this._procStackLabel.Location = new System.Drawing.Point( 4, 2 );
			this._procStackLabel.Name = "_procStackLabel";
			this._procStackLabel.Size = new System.Drawing.Size( 113, 13 );
			this._procStackLabel.TabIndex = 8;
			this._procStackLabel.Text = "Processing Image Stack";
			// 
			// _imageCollectionLabel
			// 
			this._imageCollectionLabel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
			| System.Windows.Forms.AnchorStyles.Right ) ) );
			this._imageCollectionLabel.AutoEllipsis = true;
			this._imageCollectionLabel.Location = new System.Drawing.Point( 54, 17 );
			this._imageCollectionLabel.Name = "_imageCollectionLabel";
			this._imageCollectionLabel.Size = new System.Drawing.Size( 64, 13 );
			this._imageCollectionLabel.TabIndex = 6;
			this._imageCollectionLabel.Text = "[set by code]";
			// 
			// _actionButton
			// 
			this._actionButton.Location = new System.Drawing.Point( 77, 22 );
			this._actionButton.Name = "_actionButton";
			this._actionButton.Size = new System.Drawing.Size( 115, 23 );
			this._actionButton.TabIndex = 8;
			// 
			// groupBox1
			// 
			this.groupBox1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.groupBox1.Controls.Add( this._actionButton );
			this.groupBox1.Controls.Add( this._progressPanel );
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point( 0, 0 );
			this.groupBox1.Margin = new System.Windows.Forms.Padding( 0 );
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding( 2 );
			this.groupBox1.Size = new System.Drawing.Size( 600, 160 );
			this.groupBox1.TabIndex = 7;
			this.groupBox1.Text = "Preview";
			this.groupBox1.UseDisabledStatePainter = false;
			this.groupBox1.Visible = false;
			// 
			// StartPreviewWithStatusControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb( 51, 56, 59 );
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add( this.groupBox1 );
			this.Controls.Add( this._startPreviewFlyoutPanel );
			this.Name = "StartPreviewWithStatusControl";
			this.Size = new System.Drawing.Size( 600, 160 );
			( (System.ComponentModel.ISupportInitialize)( this._marqueeBar.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this._startPreviewFlyoutPanel ) ).EndInit();
			this._startPreviewFlyoutPanel.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.accordionControl1 ) ).EndInit();
			this.accordionControl1.ResumeLayout( false );
			this._previewAccordionContentContainer.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this._startPreviewPanel ) ).EndInit();
			this._startPreviewPanel.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this._progressPanel ) ).EndInit();
			this._progressPanel.ResumeLayout( false );
			this._progressPanel.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this._progressBar.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.panel1 ) ).EndInit();
			this.panel1.ResumeLayout( false );
			this.panel1.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.groupBox1 ) ).EndInit();
			this.groupBox1.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		#endregion

		private DevExpress.XtraEditors.MarqueeProgressBarControl _marqueeBar;
		private DevExpress.Utils.FlyoutPanel _startPreviewFlyoutPanel;
		private Solletra.Win.Controls.SnRoundToggleSwitchControl _currentOrAllToggle;
		private DevExpress.XtraEditors.SimpleButton _startPreviewBtn;
		private DevExpress.XtraEditors.SimpleButton _cancelPreviewBtn;
		private DevExpress.XtraEditors.PanelControl _startPreviewPanel;
		private DevExpress.XtraBars.Navigation.AccordionControl accordionControl1;
		private DevExpress.XtraBars.Navigation.AccordionContentContainer _previewAccordionContentContainer;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _previewAccordionElement;
		private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
		private DevExpress.XtraEditors.PanelControl _progressPanel;
		private DevExpress.XtraEditors.LabelControl _imageCollectionLabel;
		private DevExpress.XtraEditors.PanelControl panel1;
		private DevExpress.XtraEditors.LabelControl _procStackLabel;
		private DevExpress.XtraEditors.LabelControl _imageCountFeedback;
		private DevExpress.XtraEditors.ProgressBarControl _progressBar;
		private DevExpress.XtraEditors.LabelControl _statusLabel;
		private DevExpress.XtraEditors.LabelControl _modeLabel;
		private Solletra.Win.Controls.SnDropDownButton _actionButton;
		private DevExpress.XtraEditors.GroupControl groupBox1;
	}
}
