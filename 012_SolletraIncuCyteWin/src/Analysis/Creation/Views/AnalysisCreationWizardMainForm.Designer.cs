namespace Solletra.IncuCyte.Win.Analysis.Creation.Views
{
  partial class AnalysisCreationWizardMainForm
  {
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls.LaunchJobWizardTitleControl _stepTitle;
    private WizardStepNavButtonsControl _navButtonsControl;
    private System.Windows.Forms.Panel panel1;
    private DevExpress.XtraBars.Navigation.NavigationFrame _navFrame;
    private DevExpress.XtraSplashScreen.SplashScreenManager _waitSplashScreenManager;

    /// <summary>
    ///  Clean up any resources being used.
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
        var disposer = DisposeOnCloseIfNotNull;
        DisposeOnCloseIfNotNull = null;
        if (disposer != null)
          disposer.Dispose();

      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalysisCreationWizardMainForm));
      this.panel1 = new System.Windows.Forms.Panel();
      this._navFrame = new DevExpress.XtraBars.Navigation.NavigationFrame();
      this._waitSplashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(IncuCyteWaitForm), true, true);
      this._navButtonsControl = new Solletra.IncuCyte.Win.Analysis.Creation.Views.WizardStepNavButtonsControl();
      this._stepTitle = new Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls.LaunchJobWizardTitleControl();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._navFrame)).BeginInit();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panel1.Controls.Add(this._navFrame);
      this.panel1.Location = new System.Drawing.Point(13, 108);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(1239, 487);
      this.panel1.TabIndex = 2;
      // 
      // _navFrame
      // 
      this._navFrame.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
      this._navFrame.Appearance.Options.UseBackColor = true;
      this._navFrame.Dock = System.Windows.Forms.DockStyle.Fill;
      this._navFrame.Location = new System.Drawing.Point(0, 0);
      this._navFrame.Name = "_navFrame";
      this._navFrame.SelectedPage = null;
      this._navFrame.Size = new System.Drawing.Size(1239, 487);
      this._navFrame.TabIndex = 0;
      this._navFrame.Text = "navigationFrame1";
      this._navFrame.TransitionAnimationProperties.FrameCount = 500;
      // 
      // _waitSplashScreenManager
      // 
      this._waitSplashScreenManager.ClosingDelay = 500;
      // 
      // _navButtonsControl
      // 
      this._navButtonsControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
      this._navButtonsControl.Dock = System.Windows.Forms.DockStyle.Bottom;
      this._navButtonsControl.HostFormOptional = null;
      this._navButtonsControl.Location = new System.Drawing.Point(0, 601);
      this._navButtonsControl.MinimumSize = new System.Drawing.Size(200, 56);
      this._navButtonsControl.Name = "_navButtonsControl";
      this._navButtonsControl.Size = new System.Drawing.Size(1264, 60);
      this._navButtonsControl.TabIndex = 1;
      // 
      // _stepTitle
      // 
      this._stepTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
      this._stepTitle.Dock = System.Windows.Forms.DockStyle.Top;
      this._stepTitle.Location = new System.Drawing.Point(0, 0);
      this._stepTitle.Name = "_stepTitle";
      this._stepTitle.Size = new System.Drawing.Size(1264, 102);
      this._stepTitle.StepDescription = "{Description set in code}";
      this._stepTitle.StepTitle = "{Title set in code}";
      this._stepTitle.TabIndex = 0;
      // 
      // AnalysisCreationWizardMainForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
      this.ClientSize = new System.Drawing.Size(1264, 661);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this._navButtonsControl);
      this.Controls.Add(this._stepTitle);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(1210, 39);
      this.Name = "AnalysisCreationWizardMainForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Launch Analysis";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AnalysisCreationWizardMainForm_FormClosing);
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._navFrame)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
