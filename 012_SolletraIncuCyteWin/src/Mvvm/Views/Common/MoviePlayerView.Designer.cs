using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Common
{
    partial class MoviePlayerView
    {
        private IContainer components = null;
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private FrameByFrameMovieScreen _frameByFrameMovieScreen;
        private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl1;
        private SnUltraFlatCheckButton _playPauseBtn;
        private System.Windows.Forms.Panel panel1;
        private Solletra.Win.FrameByFrameMoviePlayerProgressBar _progressBar;
        private DevExpress.Utils.ToolTipController _tt;
        private System.Windows.Forms.TableLayoutPanel _layout;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private SnUltraFlatCheckButton _settingsBtn;
        private System.Windows.Forms.Panel panel4;
        private SnClickableUltraFlatButton _launchImageExportButton;
        private DevExpress.XtraEditors.LabelControl _ellapsedLabel;
        protected override void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoviePlayerView));
            this._frameByFrameMovieScreen = new Solletra.Win.Controls.FrameByFrameMovieScreen();
            this.flyoutPanelControl1 = new DevExpress.Utils.FlyoutPanelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this._ellapsedLabel = new DevExpress.XtraEditors.LabelControl();
            this._progressBar = new Solletra.Win.FrameByFrameMoviePlayerProgressBar();
            this._tt = new DevExpress.Utils.ToolTipController();
            this._layout = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this._playPauseBtn = new Solletra.Win.Controls.SnUltraFlatCheckButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this._settingsBtn = new Solletra.Win.Controls.SnUltraFlatCheckButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this._launchImageExportButton = new Solletra.Win.Controls.SnClickableUltraFlatButton();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._progressBar.Properties)).BeginInit();
            this._layout.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // _frameByFrameMovieScreen
            // 
            this._frameByFrameMovieScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._frameByFrameMovieScreen.BackColor = System.Drawing.Color.Black;
            this._frameByFrameMovieScreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._frameByFrameMovieScreen.CurrentFPS = 0;
            this._frameByFrameMovieScreen.ForeColor = System.Drawing.Color.White;
            this._frameByFrameMovieScreen.Frame = null;
            this._frameByFrameMovieScreen.Location = new System.Drawing.Point(4, 4);
            this._frameByFrameMovieScreen.Name = "_frameByFrameMovieScreen";
            this._frameByFrameMovieScreen.OriginalSize = new System.Drawing.Size(0, 0);
            this._frameByFrameMovieScreen.Size = new System.Drawing.Size(533, 470);
            this._frameByFrameMovieScreen.TabIndex = 5;
            // 
            // flyoutPanelControl1
            // 
            this.flyoutPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flyoutPanelControl1.FlyoutPanel = null;
            this.flyoutPanelControl1.Location = new System.Drawing.Point(0, 0);
            this.flyoutPanelControl1.Name = "flyoutPanelControl1";
            this.flyoutPanelControl1.Size = new System.Drawing.Size(414, 39);
            this.flyoutPanelControl1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this._ellapsedLabel);
            this.panel1.Controls.Add(this._progressBar);
            this.panel1.Location = new System.Drawing.Point(53, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(377, 47);
            this.panel1.TabIndex = 1;
            // 
            // _ellapsedLabel
            // 
            this._ellapsedLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ellapsedLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._ellapsedLabel.Appearance.Options.UseFont = true;
            this._ellapsedLabel.Appearance.Options.UseForeColor = true;
            this._ellapsedLabel.Location = new System.Drawing.Point(3, 27);
            this._ellapsedLabel.Name = "_ellapsedLabel";
            this._ellapsedLabel.Size = new System.Drawing.Size(52, 16);
            this._ellapsedLabel.TabIndex = 2;
            this._ellapsedLabel.Text = "--:-- / --:--";
            // 
            // _progressBar
            // 
            this._progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this._progressBar.EditValue = 64;
            this._progressBar.Index = 64;
            this._progressBar.Location = new System.Drawing.Point(3, 11);
            this._progressBar.Name = "_progressBar";
            this._progressBar.Properties.Appearance.BackColor = System.Drawing.Color.Black;
            this._progressBar.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._progressBar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._progressBar.Properties.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._progressBar.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this._progressBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._progressBar.Properties.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._progressBar.Size = new System.Drawing.Size(371, 10);
            this._progressBar.TabIndex = 0;
            // 
            // _layout
            // 
            this._layout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._layout.ColumnCount = 4;
            this._layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this._layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this._layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this._layout.Controls.Add(this.panel1, 1, 0);
            this._layout.Controls.Add(this.panel2, 0, 0);
            this._layout.Controls.Add(this.panel3, 2, 0);
            this._layout.Controls.Add(this.panel4, 3, 0);
            this._layout.Location = new System.Drawing.Point(4, 480);
            this._layout.Margin = new System.Windows.Forms.Padding(0);
            this._layout.Name = "_layout";
            this._layout.RowCount = 1;
            this._layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._layout.Size = new System.Drawing.Size(533, 53);
            this._layout.TabIndex = 7;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._playPauseBtn);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(44, 47);
            this.panel2.TabIndex = 2;
            // 
            // _playPauseBtn
            // 
            this._playPauseBtn.Appearance.BackColor = System.Drawing.Color.Black;
            this._playPauseBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this._playPauseBtn.Appearance.Options.UseBackColor = true;
            this._playPauseBtn.Appearance.Options.UseForeColor = true;
            this._playPauseBtn.AppearanceHovered.BackColor = System.Drawing.Color.Black;
            this._playPauseBtn.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._playPauseBtn.AppearanceHovered.Options.UseBackColor = true;
            this._playPauseBtn.AppearanceHovered.Options.UseForeColor = true;
            this._playPauseBtn.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._playPauseBtn.AppearancePressed.Options.UseForeColor = true;
            this._playPauseBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._playPauseBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._playPauseBtn.Checked = false;
            this._playPauseBtn.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._playPauseBtn.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.RightArrow;
            this._playPauseBtn.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this._playPauseBtn.Location = new System.Drawing.Point(0, 3);
            this._playPauseBtn.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
            this._playPauseBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this._playPauseBtn.Margin = new System.Windows.Forms.Padding(0);
            this._playPauseBtn.Name = "_playPauseBtn";
            this._playPauseBtn.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._playPauseBtn.Size = new System.Drawing.Size(40, 40);
            this._playPauseBtn.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this._settingsBtn);
            this.panel3.Location = new System.Drawing.Point(436, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(44, 47);
            this.panel3.TabIndex = 3;
            // 
            // _settingsBtn
            // 
            this._settingsBtn.Appearance.BackColor = System.Drawing.Color.Black;
            this._settingsBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this._settingsBtn.Appearance.Options.UseBackColor = true;
            this._settingsBtn.Appearance.Options.UseForeColor = true;
            this._settingsBtn.AppearanceHovered.BackColor = System.Drawing.Color.Black;
            this._settingsBtn.AppearanceHovered.BorderColor = System.Drawing.Color.Transparent;
            this._settingsBtn.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._settingsBtn.AppearanceHovered.Options.UseBackColor = true;
            this._settingsBtn.AppearanceHovered.Options.UseBorderColor = true;
            this._settingsBtn.AppearanceHovered.Options.UseForeColor = true;
            this._settingsBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._settingsBtn.Checked = false;
            this._settingsBtn.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._settingsBtn.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.settings_gear_32x32;
            this._settingsBtn.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this._settingsBtn.Location = new System.Drawing.Point(4, 3);
            this._settingsBtn.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
            this._settingsBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this._settingsBtn.Margin = new System.Windows.Forms.Padding(0);
            this._settingsBtn.Name = "_settingsBtn";
            this._settingsBtn.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._settingsBtn.Size = new System.Drawing.Size(40, 40);
            this._settingsBtn.TabIndex = 1;
            this._settingsBtn.ToolTip = "Settings";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this._launchImageExportButton);
            this.panel4.Location = new System.Drawing.Point(486, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(44, 47);
            this.panel4.TabIndex = 4;
            // 
            // _launchImageExportButton
            // 
            this._launchImageExportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._launchImageExportButton.Appearance.BackColor = System.Drawing.Color.Black;
            this._launchImageExportButton.Appearance.Options.UseBackColor = true;
            this._launchImageExportButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._launchImageExportButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("_launchImageExportButton.ImageOptions.Image")));
            this._launchImageExportButton.Location = new System.Drawing.Point(2, 3);
            this._launchImageExportButton.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
            this._launchImageExportButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._launchImageExportButton.MaximumSize = new System.Drawing.Size(40, 40);
            this._launchImageExportButton.Name = "_launchImageExportButton";
            this._launchImageExportButton.Size = new System.Drawing.Size(40, 40);
            this._launchImageExportButton.TabIndex = 7;
            this._launchImageExportButton.ToolTip = "Export Movie";
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Common.MoviePlayerViewModel);
            // 
            // MoviePlayerView
            // 
            this.Appearance.BackColor = System.Drawing.Color.Black;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._layout);
            this.Controls.Add(this._frameByFrameMovieScreen);
            this.Name = "MoviePlayerView";
            this.Size = new System.Drawing.Size(540, 536);
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._progressBar.Properties)).EndInit();
            this._layout.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
