/*
 * Provides a panel with Shutdown and Restart buttons that power down or reboot the device through
 * an IShutdownRestartApi. Both buttons feed one handler, passing a label for messages, a progress
 * text and a delegate that makes the matching API call. LoadContext must supply an API first;
 * until then, or after ClearContext, clicks do nothing. The handler goes through demo,
 * running-job, availability and console-user checks, any of which can stop it. Only then does it
 * run the delegate behind a locked wait screen and clear the main form's session.
 */
using System;
using System.Windows.Forms;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;
using DevExpress.Mvvm;
using DevExpress.XtraLayout;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Win.MainViews.Admin
{
  public partial class ShutdownRestartControl : IcControlBase
  {
    #region IContainer

    private System.ComponentModel.Container components;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region InitializeComponent()

    /// <summary>
    /// The two layout items stack vertically at y 0 and y 42, with heights 42 and 51, so together
    /// they fill the control's 93-pixel height.
    /// </summary>
    protected override void InitializeComponent()
    {
      deviceLayoutControl = new LayoutControl();
      btnShutdown = new SnSimpleButton();
      btnRestart = new SnSimpleButton();
      deviceLayoutControlGroup = new LayoutControlGroup();
      deviceShutdownLayoutControlItem = new LayoutControlItem();
      deviceRestartLayoutControlItem = new LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)deviceLayoutControl).BeginInit();
      deviceLayoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)deviceLayoutControlGroup).BeginInit();
      ((System.ComponentModel.ISupportInitialize)deviceShutdownLayoutControlItem).BeginInit();
      ((System.ComponentModel.ISupportInitialize)deviceRestartLayoutControlItem).BeginInit();
      SuspendLayout();

      // deviceLayoutControl
      deviceLayoutControl.Controls.Add(btnShutdown);
      deviceLayoutControl.Controls.Add(btnRestart);
      deviceLayoutControl.Dock = DockStyle.Fill;
      deviceLayoutControl.Location = new System.Drawing.Point(0, 0);
      deviceLayoutControl.Name = "deviceLayoutControl";
      deviceLayoutControl.Root = deviceLayoutControlGroup;
      deviceLayoutControl.Size = new System.Drawing.Size(327, 93);
      deviceLayoutControl.TabIndex = 69;
      deviceLayoutControl.Text = "layoutControl1";

      // btnShutdown
      btnShutdown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      btnShutdown.Appearance.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (170)))), ((int) (((byte) (170)))), ((int) (((byte) (170)))));
      btnShutdown.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      btnShutdown.Appearance.ForeColor = System.Drawing.Color.White;
      btnShutdown.Appearance.Options.UseBackColor = true;
      btnShutdown.Appearance.Options.UseFont = true;
      btnShutdown.Appearance.Options.UseForeColor = true;
      btnShutdown.DialogResult = DialogResult.OK;
      btnShutdown.Location = new System.Drawing.Point(219, 15);
      btnShutdown.Margin = new System.Windows.Forms.Padding(0);
      btnShutdown.MaximumSize = new System.Drawing.Size(88, 25);
      btnShutdown.MinimumSize = new System.Drawing.Size(88, 25);
      btnShutdown.Name = "btnShutdown";
      btnShutdown.Size = new System.Drawing.Size(88, 25);
      btnShutdown.StyleController = deviceLayoutControl;
      btnShutdown.TabIndex = 68;
      btnShutdown.Text = "&Shutdown";
      btnShutdown.Click += _shutdown_Click;

      // btnRestart
      btnRestart.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      btnRestart.Appearance.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (170)))), ((int) (((byte) (170)))), ((int) (((byte) (170)))));
      btnRestart.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
      btnRestart.Appearance.ForeColor = System.Drawing.Color.White;
      btnRestart.Appearance.Options.UseBackColor = true;
      btnRestart.Appearance.Options.UseFont = true;
      btnRestart.Appearance.Options.UseForeColor = true;
      btnRestart.DialogResult = DialogResult.OK;
      btnRestart.Location = new System.Drawing.Point(219, 44);
      btnRestart.Margin = new System.Windows.Forms.Padding(0);
      btnRestart.MaximumSize = new System.Drawing.Size(88, 25);
      btnRestart.MinimumSize = new System.Drawing.Size(88, 25);
      btnRestart.Name = "btnRestart";
      btnRestart.Size = new System.Drawing.Size(88, 25);
      btnRestart.StyleController = deviceLayoutControl;
      btnRestart.TabIndex = 67;
      btnRestart.Text = "Restart";
      btnRestart.Click += _restart_Click;

      // deviceLayoutControlGroup
      deviceLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
      deviceLayoutControlGroup.GroupBordersVisible = false;
      deviceLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] {
      deviceShutdownLayoutControlItem,
      deviceRestartLayoutControlItem});
      deviceLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
      deviceLayoutControlGroup.Name = "deviceLayoutControlGroup";
      deviceLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      deviceLayoutControlGroup.Size = new System.Drawing.Size(327, 93);
      deviceLayoutControlGroup.TextVisible = false;
      // 
      // deviceShutdownLayoutControlItem
      // 
      deviceShutdownLayoutControlItem.Control = btnShutdown;
      deviceShutdownLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
      deviceShutdownLayoutControlItem.Location = new System.Drawing.Point(0, 0);
      deviceShutdownLayoutControlItem.Name = "deviceShutdownLayoutControlItem";
      deviceShutdownLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 20, 15, 2);
      deviceShutdownLayoutControlItem.Size = new System.Drawing.Size(327, 42);
      deviceShutdownLayoutControlItem.Text = "Power down the IncuCyte";
      deviceShutdownLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
      deviceShutdownLayoutControlItem.TextSize = new System.Drawing.Size(125, 13);
      // 
      // deviceRestartLayoutControlItem
      // 
      deviceRestartLayoutControlItem.Control = btnRestart;
      deviceRestartLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
      deviceRestartLayoutControlItem.Location = new System.Drawing.Point(0, 42);
      deviceRestartLayoutControlItem.Name = "deviceRestartLayoutControlItem";
      deviceRestartLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 20, 2, 20);
      deviceRestartLayoutControlItem.Size = new System.Drawing.Size(327, 51);
      deviceRestartLayoutControlItem.Text = "Reboot the IncuCyte";
      deviceRestartLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
      deviceRestartLayoutControlItem.TextSize = new System.Drawing.Size(125, 13);

      // ShutdownRestartControl
      Appearance.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (238)))), ((int) (((byte) (238)))), ((int) (((byte) (238)))));
      Appearance.Options.UseBackColor = true;

      Controls.Add(deviceLayoutControl);
      Margin = new System.Windows.Forms.Padding(0);
      Name = "ShutdownRestartControl";
      Size = new System.Drawing.Size(327, 93);
      ((System.ComponentModel.ISupportInitialize)deviceLayoutControl).EndInit();
      deviceLayoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)deviceLayoutControlGroup).EndInit();
      ((System.ComponentModel.ISupportInitialize)deviceShutdownLayoutControlItem).EndInit();
      ((System.ComponentModel.ISupportInitialize)deviceRestartLayoutControlItem).EndInit();
      ResumeLayout(false);
    }

    private LayoutControl deviceLayoutControl;
    private LayoutControlGroup deviceLayoutControlGroup;
    private LayoutControlItem deviceShutdownLayoutControlItem;
    private LayoutControlItem deviceRestartLayoutControlItem;
    private SnSimpleButton btnRestart;
    private SnSimpleButton btnShutdown;
    #endregion

    #region CTOR()

      /// <summary>
      /// InitializeStyles dereferences the controls created in InitializeComponent, so those must
      /// already exist when this constructor body runs.
      /// </summary>
      public ShutdownRestartControl()
      {
        InitializeStyles();
      }

      private void InitializeStyles()
      {
        deviceLayoutControl.ApplyStandardLookAndFeel();
        btnShutdown.ApplyStandardLookAndFeel();
        btnRestart.ApplyStandardLookAndFeel();
      }
      
    #endregion

    #region Context()

      /// <summary>
      /// Null means no context; every click returns at once while it is null.
      /// </summary>
      private IShutdownRestartApi _api;

      /// <summary>
      /// A null argument is treated as ClearContext, so any earlier API is dropped rather than
      /// kept.
      /// </summary>
      public void LoadContext(IShutdownRestartApi api)
      {
        if (api == null)
        {
          ClearContext();
          return;
        }

        _api = api;

      }

      public void ClearContext()
      {
        _api = null;
      }
      
    #endregion

    #region HandleShutdownRestart()

      private void _shutdown_Click(object sender, EventArgs e)
      {
        // The int the delegate receives is the value chosen later in HandleShutdownRestart, not a
        // fixed delay.
        HandleShutdownRestart("Shutdown", "Shutting down...", delay_ms => _api.Shutdown(delay_ms));
      }

      private void _restart_Click(object sender, EventArgs e)
      {
        HandleShutdownRestart("Restart", "Restarting...", delay_ms => _api.Restart(delay_ms));
      }

      private void HandleShutdownRestart(string actionDescriptionFirstLetterCapital, string progressText, Action<int> powerDownAction)
      {
        if (_api == null)
        {
          return;
        }

        // Demo sessions never power down; the user only gets an explanatory message.
        if (_api.SessionType().IsDemo)
        {
          ServiceContainer.Default.GetRequiredService<IDemoMessageService>().CannotInitiateShutdownRestart(this, actionDescriptionFirstLetterCapital);
          return;
        }

        try
        {
          // With via-client jobs running the user must confirm first, and declining aborts.
          if (_api.AnyCurrentViaClientJobsRunning())
          {
            if (!ServiceContainer.Default.GetRequiredService<IManagementMessageService>().AreYouSuretoCloseViaClientArchiveJobsRunning(this))
            {
              return;
            }
          }

          // Passes true for forceRefresh before reading the availability code.
          var powerDownActivity = _api.DeviceActivity(true /* forceRefresh */ );
          var powerDownAvailability = powerDownActivity.PowerDownAvailabilty;

          // Both Confirm codes ask for confirmation and differ only in the true/false argument.
          // Prohibited and any unrecognised code show a message and abort, so only the two Confirm
          // cases go on.
          if (powerDownAvailability == IncuCyte.Models.Devices.PowerDowns.PowerDownAvailabilityCode.ConfirmIdleLike)
          {
            if (!ServiceContainer.Default.GetRequiredService<IManagementMessageService>().ShutdownRestartConfirm(this, _api.IsClientRunningOnController(), _api.ControllerMachineName(), true, actionDescriptionFirstLetterCapital))
            {
              return;
            }
          }
          else if (powerDownAvailability == IncuCyte.Models.Devices.PowerDowns.PowerDownAvailabilityCode.ConfirmNotIdleLike)
          {
            if (!ServiceContainer.Default.GetRequiredService<IManagementMessageService>().ShutdownRestartConfirm(this, _api.IsClientRunningOnController(), _api.ControllerMachineName(), false, actionDescriptionFirstLetterCapital))
            {
              return;
            }
          }
          else if (powerDownAvailability == IncuCyte.Models.Devices.PowerDowns.PowerDownAvailabilityCode.Prohibited)
          {
            ServiceContainer.Default.GetRequiredService<IManagementMessageService>().ShutdownRestartProhibited(this, actionDescriptionFirstLetterCapital);
            return;
          }
          else
          {
            ServiceContainer.Default.GetRequiredService<IManagementMessageService>().ShutdownRestartProhibitedForUnknownPowerDownAvailability(this, actionDescriptionFirstLetterCapital, powerDownAvailability);
            return;
          }

          // Stays 0, and is passed to the power-down delegate as is, when the console-user prompt
          // below is not shown.
          var powerDownIncludeProcessesDescriptorCustomerPlateIdDisclosure = 0;

          if ((IncuCyteZoomConsoleMode.IsZoomConsoleMode == false) && _api.ConsoleGuiUserPresent())
          {
            powerDownIncludeProcessesDescriptorCustomerPlateIdDisclosure = ServiceContainer.Default.GetRequiredService<IManagementMessageService>().ZoomConsoleModeConsoleGuiUserPresent(this);

            // A result of -1 from the prompt cancels; any other value is forwarded to the
            // delegate.
            if (powerDownIncludeProcessesDescriptorCustomerPlateIdDisclosure == -1)
            {
              return;
            }
          }

          // When this call returns true, nothing more happens here; otherwise the power-down runs
          // in this process.
          if (!IncuCyteZoomConsoleMode.IfLocalSessionCloseMainForm(_api.ControllerMachineName()))
          {
            var waitService = ServiceContainer.Default.GetRequiredService<IWaitService>();
            try
            {
              waitService.LockScreen();
              waitService.ShowIndicator(progressText);
              powerDownAction(powerDownIncludeProcessesDescriptorCustomerPlateIdDisclosure);
            }
            catch (Exception)
            {
              // The catch hides the indicator and reports the failure, and then the finally block
              // still runs, so the screen is unlocked on success and failure alike.
              waitService.HideIndicator();
              AppWindowsServiceActionFailedMessager.HandleActionFailed(this, actionDescriptionFirstLetterCapital);
              return;
            }
            finally
            {
              waitService.HideIndicator();
              waitService.UnlockScreen();
            }

            // Reached only when the delegate returned without throwing; the failure path returns
            // before this and keeps the session.
            MainForm.Current.CurrentSession = null;
          }

        }
        catch (Exception e)
        {
          // Failures from the API queries or prompts above land here, are traced, and are reported
          // with the same failure message.
          SnTrace.WriteLine(e);
          AppWindowsServiceActionFailedMessager.HandleActionFailed(this, actionDescriptionFirstLetterCapital);
        }
      }
    #endregion
  }
}
