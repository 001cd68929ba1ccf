/*
 * Shows a three-step panel for changing the instrument's optics and applies the chosen
 * configuration through an API object. LoadContext stores that API and fills the heading and
 * step-one text from the hardware's objective mount type. The Configure button checks device
 * activity, opens a selection dialog, saves the chosen cube and objective, and tells the main
 * form. Errors are logged and reported through the message services.
 */
using System;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Win.Controls;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using Solletra.Log;


namespace Solletra.IncuCyte.Win.MainViews.Admin.Optics
{
   public class OpticsReconfigurationControl : IcControlBase
   {
      /// <summary>
      /// Set by LoadContext and cleared by ClearContext; while it is null the Configure button does
      /// nothing.
      /// </summary>
      private IOpticsReconfigurationControlApi _Api;
      #region private fields and nested classes.

      private System.ComponentModel.IContainer components;
      private DevExpress.XtraEditors.GroupControl _grpboxOpticsReconfigure;
      private DevExpress.XtraEditors.SimpleButton _btnConfigure;
      private DevExpress.XtraEditors.LabelControl _lblStep2Info;
      private DevExpress.XtraEditors.LabelControl _lblStep1Info;
      private DevExpress.XtraEditors.LabelControl _lblHeading;
      private DevExpress.XtraEditors.LabelControl _lblStep3Info;
      private DevExpress.XtraEditors.LabelControl _lblStep3;
      private DevExpress.XtraEditors.LabelControl _lblStep2;
      private DevExpress.XtraEditors.LabelControl _lblStep1;
      #endregion

      #region Object Construction

      public OpticsReconfigurationControl()
      {
      }

      #endregion

      #region Public / Internal Methods
      public void LoadContext(IOpticsReconfigurationControlApi api)
      {
         // A null API clears the context, and the labels keep whatever text they last showed.
         if (api == null)
         {
            ClearContext();
         }
         else
         {
            _Api = api;
            // The mount type's label text fills the {0} slot in both the step-one and heading
            // strings below.
            var mount = _Api.GetHardwareConfig().ObjectiveMountType;

            _lblStep1Info.Text = "Change the {0} via the optics access panel in the front ".FormatSafe(mount.OpticsReconfigurationLabelText)
               + "of the instrument.  See users manual for instructions.";
            _lblHeading.Text = "Follow this procedure to change the {0}:".FormatSafe(mount.OpticsReconfigurationLabelText);
         }
      }
      #endregion

      #region Event Handling
      private void _btnConfigure_Click(object sender, EventArgs e)
      {
         if (_Api == null)
            return;

         // Activity is checked before the dialog opens, so the user is not asked to pick a
         // configuration that would be refused.
         var deviceActivity = _Api.DeviceActivity(true);
         if (deviceActivity.IsSetActiveObjectiveAllowed == false)
         {
            ServiceContainer.Default.GetRequiredService<IManagementMessageService>().OpticsReconfigurationProhibited(this, deviceActivity);
            return;
         }

         // The using block disposes the dialog only after its SelectedCube and SelectedObjective
         // have been read.
         using (OpticsReconfigurationControlForm form = new OpticsReconfigurationControlForm(_Api))
         {
            // Only OK applies a change; any other result leaves the configuration untouched.
            if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
               try
               {
                  // The apply step can still be refused after the earlier check, which is why the
                  // specific refusals are caught below.
                  _Api.SetCurrentOpticsConfig(form.SelectedCube, form.SelectedObjective, _Api.User());
                  // The main form is told only after the new configuration was stored without an
                  // exception.
                  MainForm.Current.OpticsConfigurationUpdated();
               }
               catch (OpticsReconfigurationProhibitedException ex)
               {
                  SnTrace.WriteLine(ex);
                  // The activity carried by the exception is converted to the form the message
                  // service takes.
                  var da = ex.DeviceActivity.ToDeviceActivity();
                  ServiceContainer.Default.GetRequiredService<IManagementMessageService>().OpticsReconfigurationProhibited(this, da);
               }
               catch (SetColorOpticsConfigRefusedForLackOfColorLicenseException ex)
               {
                  SnTrace.WriteLine(ex);
                  ServiceContainer.Default.GetRequiredService<IManagementMessageService>().ColorCubeRequiresColorLicense(this);
               }
               catch (Exception ex)
               {
                  SnTrace.WriteLine(ex);
                  GUILogger.Instance.WriteLog(ex);
                  ServiceContainer.Default.GetRequiredService<IGeneralMessageService>().ShowError(this, ex, "Error");
               }
            }
         }
      }
      #endregion

      #region Public / Internal Methods

      public void ClearContext()
      {
         _Api = null;
      }
      #endregion

      #region Protected / Private Methods
      /// <summary>
      /// Disposes the designer components container, if one exists, before the base control cleans
      /// up.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (this.components != null))
         {
            this.components.Dispose();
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
         this._grpboxOpticsReconfigure = new DevExpress.XtraEditors.GroupControl();
         this._lblStep3 = new DevExpress.XtraEditors.LabelControl();
         this._lblStep2 = new DevExpress.XtraEditors.LabelControl();
         this._lblStep1 = new DevExpress.XtraEditors.LabelControl();
         this._lblStep3Info = new DevExpress.XtraEditors.LabelControl();
         this._btnConfigure = new DevExpress.XtraEditors.SimpleButton();
         this._lblStep2Info = new DevExpress.XtraEditors.LabelControl();
         this._lblStep1Info = new DevExpress.XtraEditors.LabelControl();
         this._lblHeading = new DevExpress.XtraEditors.LabelControl();
         ((System.ComponentModel.ISupportInitialize)(this._grpboxOpticsReconfigure)).BeginInit();
         this._grpboxOpticsReconfigure.SuspendLayout();
         this.SuspendLayout();
         // 
         // _grpboxOpticsReconfigure
         // 
         this._grpboxOpticsReconfigure.Appearance.Font = new System.Drawing.Font("Arial", 10F);
         this._grpboxOpticsReconfigure.Appearance.Options.UseFont = true;
         this._grpboxOpticsReconfigure.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
         this._grpboxOpticsReconfigure.AppearanceCaption.Options.UseFont = true;
         this._grpboxOpticsReconfigure.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
         this._grpboxOpticsReconfigure.Controls.Add(this._lblStep3);
         this._grpboxOpticsReconfigure.Controls.Add(this._lblStep2);
         this._grpboxOpticsReconfigure.Controls.Add(this._lblStep1);
         this._grpboxOpticsReconfigure.Controls.Add(this._lblStep3Info);
         this._grpboxOpticsReconfigure.Controls.Add(this._btnConfigure);
         this._grpboxOpticsReconfigure.Controls.Add(this._lblStep2Info);
         this._grpboxOpticsReconfigure.Controls.Add(this._lblStep1Info);
         this._grpboxOpticsReconfigure.Controls.Add(this._lblHeading);
         this._grpboxOpticsReconfigure.Location = new System.Drawing.Point(3, 3);
         this._grpboxOpticsReconfigure.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
         this._grpboxOpticsReconfigure.LookAndFeel.UseDefaultLookAndFeel = false;
         this._grpboxOpticsReconfigure.Margin = new System.Windows.Forms.Padding(0);
         this._grpboxOpticsReconfigure.Name = "_grpboxOpticsReconfigure";
         this._grpboxOpticsReconfigure.Padding = new System.Windows.Forms.Padding(2);
         this._grpboxOpticsReconfigure.Size = new System.Drawing.Size(441, 242);
         this._grpboxOpticsReconfigure.TabIndex = 0;
         this._grpboxOpticsReconfigure.Text = "Optics Reconfiguration";
         this._grpboxOpticsReconfigure.UseDisabledStatePainter = false;
         // 
         // _lblStep3
         // 
         this._lblStep3.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
         this._lblStep3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         this._lblStep3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
         this._lblStep3.Location = new System.Drawing.Point(12, 216);
         this._lblStep3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
         this._lblStep3.LookAndFeel.UseDefaultLookAndFeel = false;
         this._lblStep3.Name = "_lblStep3";
         this._lblStep3.Size = new System.Drawing.Size(52, 16);
         this._lblStep3.TabIndex = 31;
         this._lblStep3.Text = "Step 3 : ";
         // 
         // _lblStep2
         // 
         this._lblStep2.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
         this._lblStep2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         this._lblStep2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
         this._lblStep2.Location = new System.Drawing.Point(12, 135);
         this._lblStep2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
         this._lblStep2.LookAndFeel.UseDefaultLookAndFeel = false;
         this._lblStep2.Name = "_lblStep2";
         this._lblStep2.Size = new System.Drawing.Size(52, 16);
         this._lblStep2.TabIndex = 30;
         this._lblStep2.Text = "Step 2 : ";
         // 
         // _lblStep1
         // 
         this._lblStep1.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
         this._lblStep1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         this._lblStep1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
         this._lblStep1.Location = new System.Drawing.Point(12, 86);
         this._lblStep1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
         this._lblStep1.LookAndFeel.UseDefaultLookAndFeel = false;
         this._lblStep1.Name = "_lblStep1";
         this._lblStep1.Size = new System.Drawing.Size(52, 16);
         this._lblStep1.TabIndex = 29;
         this._lblStep1.Text = "Step 1 : ";
         // 
         // _lblStep3Info
         // 
         this._lblStep3Info.Appearance.Font = new System.Drawing.Font("Arial", 10F);
         this._lblStep3Info.Location = new System.Drawing.Point(74, 214);
         this._lblStep3Info.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
         this._lblStep3Info.LookAndFeel.UseDefaultLookAndFeel = false;
         this._lblStep3Info.Name = "_lblStep3Info";
         this._lblStep3Info.Size = new System.Drawing.Size(329, 16);
         this._lblStep3Info.TabIndex = 28;
         this._lblStep3Info.Text = "Create a new scan schedule using the new configuration.";
         // 
         // _btnConfigure
         // 
         this._btnConfigure.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
         this._btnConfigure.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
         this._btnConfigure.Appearance.ForeColor = System.Drawing.Color.White;
         this._btnConfigure.Appearance.Options.UseBackColor = true;
         this._btnConfigure.Appearance.Options.UseFont = true;
         this._btnConfigure.Appearance.Options.UseForeColor = true;
         this._btnConfigure.Location = new System.Drawing.Point(144, 175);
         this._btnConfigure.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
         this._btnConfigure.LookAndFeel.UseDefaultLookAndFeel = false;
         this._btnConfigure.Name = "_btnConfigure";
         this._btnConfigure.Size = new System.Drawing.Size(92, 23);
         this._btnConfigure.TabIndex = 27;
         this._btnConfigure.Text = "Configure...";
         this._btnConfigure.Click += new System.EventHandler(this._btnConfigure_Click);
         // 
         // _lblStep2Info
         // 
         this._lblStep2Info.Appearance.Font = new System.Drawing.Font("Arial", 10F);
         this._lblStep2Info.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
         this._lblStep2Info.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
         this._lblStep2Info.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
         this._lblStep2Info.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
         this._lblStep2Info.Location = new System.Drawing.Point(74, 127);
         this._lblStep2Info.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
         this._lblStep2Info.LookAndFeel.UseDefaultLookAndFeel = false;
         this._lblStep2Info.Name = "_lblStep2Info";
         this._lblStep2Info.Size = new System.Drawing.Size(360, 42);
         this._lblStep2Info.TabIndex = 26;
         this._lblStep2Info.Text = "Press the \"Configure...\" button below to specify the new configuration installed " +
    "in the instrument.";
         // 
         // _lblStep1Info
         // 
         this._lblStep1Info.Appearance.Font = new System.Drawing.Font("Arial", 10F);
         this._lblStep1Info.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
         this._lblStep1Info.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
         this._lblStep1Info.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
         this._lblStep1Info.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
         this._lblStep1Info.Location = new System.Drawing.Point(74, 78);
         this._lblStep1Info.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
         this._lblStep1Info.LookAndFeel.UseDefaultLookAndFeel = false;
         this._lblStep1Info.Name = "_lblStep1Info";
         this._lblStep1Info.Size = new System.Drawing.Size(360, 52);
         this._lblStep1Info.TabIndex = 25;
         this._lblStep1Info.Text = "[Set by Code]";
         // 
         // _lblHeading
         // 
         this._lblHeading.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
         this._lblHeading.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
         this._lblHeading.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
         this._lblHeading.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
         this._lblHeading.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
         this._lblHeading.Location = new System.Drawing.Point(12, 32);
         this._lblHeading.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
         this._lblHeading.LookAndFeel.UseDefaultLookAndFeel = false;
         this._lblHeading.Name = "_lblHeading";
         this._lblHeading.Size = new System.Drawing.Size(422, 40);
         this._lblHeading.TabIndex = 24;
         this._lblHeading.Text = "[Set by Code]";
         // 
         // OpticsReconfigurationControl
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.Controls.Add(this._grpboxOpticsReconfigure);
         this.Name = "OpticsReconfigurationControl";
         this.Size = new System.Drawing.Size(447, 250);
         ((System.ComponentModel.ISupportInitialize)(this._grpboxOpticsReconfigure)).EndInit();
         this._grpboxOpticsReconfigure.ResumeLayout(false);
         this._grpboxOpticsReconfigure.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion
      #endregion
   }
}
