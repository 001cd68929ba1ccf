/*
 * A wizard page where the user chooses between scanning a vessel once now and adding it to a
 * repeating scan schedule, using two check buttons that act as a pair. The constructor gets the
 * view model from the MVVM context, registers the view as a service and binds each button's
 * Checked state to a view-model flag. Double-clicking either button moves the wizard on, through
 * the manager reached from the view model, when the wizard allows it. The constructor body uses
 * the context and buttons that InitializeComponent creates, so that method has to have run by
 * then.
 */
using System;
using System.ComponentModel;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using DevExpress.Mvvm;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel {
  /// <summary>
  /// Registers the view under this key so a view locator can create it by name rather than by type.
  /// </summary>
  [ViewType("Scheduling.AddVessel.ScheduleType")]
  public class ScheduleTypeWizardPageView : ScheduleTypeWizardPageViewBase {

    public ScheduleTypeWizardPageView () {
      // The context creates this instance from the ViewModelType set in InitializeComponent, so
      // that type and this generic argument have to agree.
      ViewModel = _mvvmContext.GetViewModel<ScheduleTypeWizardPageViewModel>();
      // Lets the view model find this view through the context's service lookup.
      _mvvmContext.RegisterService(this);

      var fluentApi = _mvvmContext.OfType<ScheduleTypeWizardPageViewModel>();
      InitializeBindings(fluentApi);
      BindCommands(fluentApi);
      // Both buttons share one handler, so a double-click on either option picks it and moves on
      // in one gesture.
      _scanRepeatingCheckButton.DoubleClick += _anyButton_DoubleClick;
      _scanNowCheckButton.DoubleClick += _anyButton_DoubleClick;
    }

    /// <summary>
    /// The view model must derive from AddVesselWizardPageViewModel, or these casts throw
    /// InvalidCastException.
    /// </summary>
    private void _anyButton_DoubleClick (object sender, EventArgs e) {
      // Checks that the page has been attached to a manager before its wizard is reached.
      Solletra.SnAssert.IsTrue(((AddVesselWizardPageViewModel) ViewModel).Manager != null);
      var wizard = ((AddVesselWizardPageViewModel) ViewModel).Manager.Wizard;
      // When the wizard refuses to advance, the double-click does nothing more than the clicks
      // themselves.
      if (wizard.CanGoToNextPage()) {
        wizard.GoToNextPage();
      }
    }

    /// <summary>
    /// Because both buttons share GroupIndex 1, checking one clears the other, so IsScanOnDemand
    /// and IsRepeatingScan are set through the bindings as a pair.
    /// </summary>
    private void InitializeBindings (
        MVVMContextFluentAPI<ScheduleTypeWizardPageViewModel> fluentApi) {
      fluentApi.SetBinding(_scanNowCheckButton, c => c.Checked,
          vm => vm.IsScanOnDemand);
      fluentApi.SetBinding(_scanRepeatingCheckButton, c => c.Checked,
          vm => vm.IsRepeatingScan);
    }

    private void BindCommands (
        MVVMContextFluentAPI<ScheduleTypeWizardPageViewModel> fluentApi) {}

    /// <summary>
    /// The components container owns the MVVM context, so disposing it here releases the context
    /// before the base class disposes the controls.
    /// </summary>
    protected override void Dispose (bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    protected override void InitializeComponent () {
      this.components = new System.ComponentModel.Container();
      DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
      DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
      DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
      // Creating the context inside the container ties its lifetime to the container disposed in
      // Dispose.
      this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
      this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
      this._scanRepeatingCheckButton = new Solletra.Win.Controls.SnCheckButton();
      this._scanNowCheckButton = new Solletra.Win.Controls.SnCheckButton();
      this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this._scanNowLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._scanRepeatingLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
      // Layout stays suspended while properties are set, so the many changes below do not each
      // trigger a re-layout; ResumeLayout near the end turns it back on.
      this._layoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._scanNowLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._scanRepeatingLayoutControlItem)).BeginInit();
      this.SuspendLayout();
      // 
      // _mvvmContext
      // 
      this._mvvmContext.ContainerControl = this;
      // This type must match the one requested with GetViewModel in the constructor.
      this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel.ScheduleTypeWizardPageViewModel);
      // 
      // _layoutControl
      // 
      this._layoutControl.Controls.Add(this._scanRepeatingCheckButton);
      this._layoutControl.Controls.Add(this._scanNowCheckButton);
      this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this._layoutControl.Location = new System.Drawing.Point(0, 0);
      this._layoutControl.Name = "_layoutControl";
      // False lets each button keep its own UltraFlat look instead of taking the layout control's.
      this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
      this._layoutControl.Root = this._rootLayoutControlGroup;
      this._layoutControl.Size = new System.Drawing.Size(857, 413);
      this._layoutControl.TabIndex = 0;
      this._layoutControl.Text = "layoutControl1";
      // 
      // _scanRepeatingCheckButton
      // 
      this._scanRepeatingCheckButton.AllowFocus = false;
      // Needed so the size, b and br tags in Text are drawn as formatting rather than shown as
      // literal text.
      this._scanRepeatingCheckButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
      // The same grey as the root group's background, so the button face blends into the page.
      this._scanRepeatingCheckButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
      this._scanRepeatingCheckButton.Appearance.Font = new System.Drawing.Font("Arial", 10F);
      this._scanRepeatingCheckButton.Appearance.Options.UseBackColor = true;
      this._scanRepeatingCheckButton.Appearance.Options.UseFont = true;
      this._scanRepeatingCheckButton.Appearance.Options.UseTextOptions = true;
      this._scanRepeatingCheckButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      // With NoWrap each line of the text stays on one row.
      this._scanRepeatingCheckButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this._scanRepeatingCheckButton.AutoWidthInLayoutControl = true;
      this._scanRepeatingCheckButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      // A shared GroupIndex turns the two check buttons into a radio-style group, in which at most
      // one is checked at a time.
      this._scanRepeatingCheckButton.GroupIndex = 1;
      this._scanRepeatingCheckButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.calendar_32x32;
      this._scanRepeatingCheckButton.Location = new System.Drawing.Point(12, 12);
      this._scanRepeatingCheckButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
      this._scanRepeatingCheckButton.LookAndFeel.UseDefaultLookAndFeel = false;
      this._scanRepeatingCheckButton.Name = "_scanRepeatingCheckButton";
      this._scanRepeatingCheckButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this._scanRepeatingCheckButton.Size = new System.Drawing.Size(421, 46);
      this._scanRepeatingCheckButton.TabIndex = 5;
      // With TabStop false and AllowFocus false the buttons are never focused by keyboard, so the
      // tab indexes have no effect.
      this._scanRepeatingCheckButton.TabStop = false;
      this._scanRepeatingCheckButton.Text = "<size=+6><b>Scan on Schedule</b></size><br>Select this option to add a vessel to " +
    "the repeating scan schedule.";
      // 
      // _scanNowCheckButton
      // 
      this._scanNowCheckButton.AllowFocus = false;
      this._scanNowCheckButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
      this._scanNowCheckButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
      this._scanNowCheckButton.Appearance.Font = new System.Drawing.Font("Arial", 10F);
      this._scanNowCheckButton.Appearance.Options.UseBackColor = true;
      this._scanNowCheckButton.Appearance.Options.UseFont = true;
      this._scanNowCheckButton.Appearance.Options.UseTextOptions = true;
      this._scanNowCheckButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this._scanNowCheckButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this._scanNowCheckButton.AutoWidthInLayoutControl = true;
      this._scanNowCheckButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this._scanNowCheckButton.GroupIndex = 1;
      this._scanNowCheckButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.time_32x32;
      this._scanNowCheckButton.Location = new System.Drawing.Point(12, 208);
      this._scanNowCheckButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
      this._scanNowCheckButton.LookAndFeel.UseDefaultLookAndFeel = false;
      this._scanNowCheckButton.Name = "_scanNowCheckButton";
      this._scanNowCheckButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this._scanNowCheckButton.Size = new System.Drawing.Size(415, 46);
      this._scanNowCheckButton.TabIndex = 4;
      this._scanNowCheckButton.TabStop = false;
      this._scanNowCheckButton.Text = "<size=+6><b>Scan Once Now</b></size><br>Select this option to immediately scan a " +
    "single vessel just once.";
      // 
      // _rootLayoutControlGroup
      // 
      this._rootLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
      this._rootLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
      this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this._rootLayoutControlGroup.GroupBordersVisible = false;
      this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._scanNowLayoutControlItem,
            this._scanRepeatingLayoutControlItem});
      // Table mode places items by the column and row definitions below rather than by their
      // Location values.
      this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
      this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
      this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
      columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
      columnDefinition1.Width = 100D;
      this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1});
      // The two 50% rows split the height evenly: of the 393 pixels left inside the 413-pixel
      // group, the items get 196 and 197.
      rowDefinition1.Height = 50D;
      rowDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
      rowDefinition2.Height = 50D;
      rowDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
      this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2});
      this._rootLayoutControlGroup.Size = new System.Drawing.Size(857, 413);
      this._rootLayoutControlGroup.TextVisible = false;
      // 
      // _scanNowLayoutControlItem
      // 
      this._scanNowLayoutControlItem.Control = this._scanNowCheckButton;
      this._scanNowLayoutControlItem.Location = new System.Drawing.Point(0, 196);
      this._scanNowLayoutControlItem.Name = "_scanNowLayoutControlItem";
      // Row 1 is the bottom row; the repeating item keeps the default row 0, so Scan on Schedule
      // sits above Scan Once Now whatever the AddRange order.
      this._scanNowLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
      this._scanNowLayoutControlItem.Size = new System.Drawing.Size(837, 197);
      this._scanNowLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
      this._scanNowLayoutControlItem.TextVisible = false;
      // 
      // _scanRepeatingLayoutControlItem
      // 
      this._scanRepeatingLayoutControlItem.Control = this._scanRepeatingCheckButton;
      this._scanRepeatingLayoutControlItem.Location = new System.Drawing.Point(0, 0);
      this._scanRepeatingLayoutControlItem.Name = "_scanRepeatingLayoutControlItem";
      this._scanRepeatingLayoutControlItem.Size = new System.Drawing.Size(837, 196);
      this._scanRepeatingLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
      this._scanRepeatingLayoutControlItem.TextVisible = false;
      // 
      // ScheduleTypeWizardPageView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      // With None, the fixed pixel sizes above are not rescaled for the display's DPI or font.
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this._layoutControl);
      this.Name = "ScheduleTypeWizardPageView";
      this.Size = new System.Drawing.Size(857, 413);
      ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
      this._layoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._scanNowLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._scanRepeatingLayoutControlItem)).EndInit();
      // Passing false resumes layout without forcing an immediate re-layout.
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Owns the MVVM context so that Dispose can release it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Creates and holds the view model and the bindings made in the constructor.
    /// </summary>
    private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
    private Solletra.Win.Controls.SnLayoutControl _layoutControl;
    private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
    private Solletra.Win.Controls.SnCheckButton _scanRepeatingCheckButton;
    private Solletra.Win.Controls.SnCheckButton _scanNowCheckButton;
    private DevExpress.XtraLayout.LayoutControlItem _scanNowLayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlItem _scanRepeatingLayoutControlItem;
  }
}
