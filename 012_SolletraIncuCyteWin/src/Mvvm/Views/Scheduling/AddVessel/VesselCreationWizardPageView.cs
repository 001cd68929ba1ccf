/*
 * Shows a wizard page offering four ways to add a vessel: new, copy current, copy previous, or
 * restore for more scans. Each check button's Checked state is bound to a flag on
 * VesselCreationWizardPageViewModel, and double-clicking any button also tries to advance the
 * wizard.
 */
#region using
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Solletra.Win;
using System.Windows.Forms;
using Solletra.IncuCyte.Client;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.LookAndFeel;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;
#endregion using

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel
{
	[ViewType("Scheduling.AddVessel.VesselCreation")]
	public class VesselCreationWizardPageView : VesselTypeWizardPageViewBase
	{

		private IContainer components;


		/// <summary>
		/// Relies on _mvvmContext, which only InitializeComponent creates, already being set when
		/// this body runs.
		/// </summary>
		public VesselCreationWizardPageView()
		{
			ViewModel = _mvvmContext.GetViewModel<VesselCreationWizardPageViewModel>();
			_mvvmContext.RegisterService(this);

			var fluentApi = _mvvmContext.OfType<VesselCreationWizardPageViewModel>();

			InitializeBindings(fluentApi);
			BindCommands(fluentApi);

			_createCheckButton.DoubleClick += _anyButton_DoubleClick;
			_copyCurrentCheckButton.DoubleClick += _anyButton_DoubleClick;
			_copyPreviousCheckButton.DoubleClick += _anyButton_DoubleClick;
			_restoreCheckButton.DoubleClick += _anyButton_DoubleClick;

		}

		/// <summary>
		/// Moves on only when the wizard allows it; otherwise the double-click has no effect beyond
		/// the normal click. Requires the view model's Manager to be set.
		/// </summary>
		private void _anyButton_DoubleClick(object sender, EventArgs e)
		{

			SnAssert.IsTrue(ViewModel.Manager != null);
			var wizard = ViewModel.Manager.Wizard;
			if (wizard.CanGoToNextPage())
			{
				wizard.GoToNextPage();
			}
		}


		/// <summary>
		/// All four buttons share GroupIndex 1, so the controls allow only one to be checked at a
		/// time.
		/// </summary>
		private void InitializeBindings(MVVMContextFluentAPI<VesselCreationWizardPageViewModel> fluentApi)
		{
			fluentApi.SetBinding(this._createCheckButton, c => c.Checked, vm => vm.IsCreatingVessel);
			fluentApi.SetBinding(this._copyCurrentCheckButton, c => c.Checked, vm => vm.IsCopyingCurrentVessel);
			fluentApi.SetBinding(this._copyPreviousCheckButton, c => c.Checked, vm => vm.IsCopyingPreviousVessel);
			fluentApi.SetBinding(this._restoreCheckButton, c => c.Checked, vm => vm.IsRestoringVessel);
		}


		private void BindCommands(MVVMContextFluentAPI<VesselCreationWizardPageViewModel> fluentApi)
		{
		}


		/// <summary>
		/// components owns _mvvmContext, so disposing it also releases the context.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region #region Designer generated code

		/// <summary>
		/// The six rows are sized 10/20/20/20/10/20 percent. The create caption takes row 0 by
		/// default, the New, Copy Current and Copy Previous buttons fill rows 1 to 3, the restore
		/// caption is row 4 and its button row 5.
		/// </summary>
		protected override void InitializeComponent()
		{
			this.components = new Container();
			DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition6 = new DevExpress.XtraLayout.RowDefinition();
			this._mvvmContext = new MVVMContext(this.components);
			this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
			this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._copyCurrentCheckButton = new Solletra.Win.Controls.SnCheckButton();
			this._copyCurrentLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._createSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
			this._restoreSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
			this._restoreCheckButton = new Solletra.Win.Controls.SnCheckButton();
			this._copyPreviousCheckButton = new Solletra.Win.Controls.SnCheckButton();
			this._createCheckButton = new Solletra.Win.Controls.SnCheckButton();
			this._createLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._copyPreviousLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._restoreLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
			this._layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._copyCurrentLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._createSimpleLabelItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._restoreSimpleLabelItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._createLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._copyPreviousLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._restoreLayoutControlItem)).BeginInit();
			this.SuspendLayout();
			//
			// _mvvmContext
			//
			this._mvvmContext.ContainerControl = this;
			this._mvvmContext.ViewModelType = typeof(VesselCreationWizardPageViewModel);
			//
			// _layoutControl
			//
			this._layoutControl.Controls.Add(this._copyCurrentCheckButton);
			this._layoutControl.Controls.Add(this._restoreCheckButton);
			this._layoutControl.Controls.Add(this._copyPreviousCheckButton);
			this._layoutControl.Controls.Add(this._createCheckButton);
			this._layoutControl.Dock = DockStyle.Fill;
			this._layoutControl.Location = new System.Drawing.Point(0, 0);
			this._layoutControl.Name = "_layoutControl";
			this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2826, 184, 250, 350);
			this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
			this._layoutControl.Root = this._rootLayoutControlGroup;
			this._layoutControl.Size = new System.Drawing.Size(857, 413);
			this._layoutControl.TabIndex = 0;
			this._layoutControl.Text = "layoutControl1";
			//
			// _rootLayoutControlGroup
			//
			this._rootLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this._rootLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
			this._rootLayoutControlGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this._rootLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
			this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			this._rootLayoutControlGroup.GroupBordersVisible = false;
			this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._createLayoutControlItem,
            this._copyPreviousLayoutControlItem,
            this._restoreLayoutControlItem,
            this._copyCurrentLayoutControlItem,
            this._createSimpleLabelItem,
            this._restoreSimpleLabelItem});
			this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
			this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this._rootLayoutControlGroup.Name = "Root";
			columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
			columnDefinition1.Width = 100D;
			this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1});
			rowDefinition1.Height = 10D;
			rowDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
			rowDefinition2.Height = 20D;
			rowDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
			rowDefinition3.Height = 20D;
			rowDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
			rowDefinition4.Height = 20D;
			rowDefinition4.SizeType = System.Windows.Forms.SizeType.Percent;
			rowDefinition5.Height = 10D;
			rowDefinition5.SizeType = System.Windows.Forms.SizeType.Percent;
			rowDefinition6.Height = 20D;
			rowDefinition6.SizeType = System.Windows.Forms.SizeType.Percent;
			this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3,
            rowDefinition4,
            rowDefinition5,
            rowDefinition6});
			this._rootLayoutControlGroup.Size = new System.Drawing.Size(857, 413);
			this._rootLayoutControlGroup.TextVisible = false;
			//
			// _copyCurrentCheckButton
			//
			this._copyCurrentCheckButton.AllowFocus = false;
			this._copyCurrentCheckButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
			this._copyCurrentCheckButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this._copyCurrentCheckButton.Appearance.Font = new System.Drawing.Font("Arial", 10F);
			this._copyCurrentCheckButton.Appearance.Options.UseBackColor = true;
			this._copyCurrentCheckButton.Appearance.Options.UseFont = true;
			this._copyCurrentCheckButton.Appearance.Options.UseTextOptions = true;
			this._copyCurrentCheckButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this._copyCurrentCheckButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this._copyCurrentCheckButton.AutoWidthInLayoutControl = true;
			this._copyCurrentCheckButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._copyCurrentCheckButton.GroupIndex = 1;
			this._copyCurrentCheckButton.Image = Properties.Resources.additemflat_32x32;
			this._copyCurrentCheckButton.Location = new System.Drawing.Point(42, 129);
			this._copyCurrentCheckButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
			this._copyCurrentCheckButton.LookAndFeel.UseDefaultLookAndFeel = false;
			this._copyCurrentCheckButton.Name = "_copyCurrentCheckButton";
			this._copyCurrentCheckButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			this._copyCurrentCheckButton.Size = new System.Drawing.Size(550, 46);
			this._copyCurrentCheckButton.TabIndex = 7;
			this._copyCurrentCheckButton.TabStop = false;
			this._copyCurrentCheckButton.Text = "<size=+6><b>Copy Current</b></size><br>Select this option to create a new vessel b" +
    "y copying a vessel from the current schedule.";
			//
			// _copyCurrentLayoutControlItem
			//
			this._copyCurrentLayoutControlItem.Control = this._copyCurrentCheckButton;
			this._copyCurrentLayoutControlItem.Location = new System.Drawing.Point(0, 117);
			this._copyCurrentLayoutControlItem.Name = "_copyCurrentLayoutControlItem";
			this._copyCurrentLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
			this._copyCurrentLayoutControlItem.Size = new System.Drawing.Size(837, 79);
			this._copyCurrentLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
			this._copyCurrentLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._copyCurrentLayoutControlItem.TextVisible = false;
			//
			// _createSimpleLabelItem
			//
			this._createSimpleLabelItem.AllowHotTrack = false;
			this._createSimpleLabelItem.Location = new System.Drawing.Point(0, 0);
			this._createSimpleLabelItem.Name = "_createSimpleLabelItem";
			this._createSimpleLabelItem.Size = new System.Drawing.Size(837, 38);
			this._createSimpleLabelItem.Text = "Create Vessel";
			this._createSimpleLabelItem.TextSize = new System.Drawing.Size(151, 24);
			//
			// _restoreSimpleLabelItem
			//
			this._restoreSimpleLabelItem.AllowHotTrack = false;
			this._restoreSimpleLabelItem.Location = new System.Drawing.Point(0, 275);
			this._restoreSimpleLabelItem.Name = "_restoreSimpleLabelItem";
			this._restoreSimpleLabelItem.OptionsTableLayoutItem.RowIndex = 4;
			this._restoreSimpleLabelItem.Size = new System.Drawing.Size(837, 39);
			this._restoreSimpleLabelItem.Text = "Restore Vessel";
			this._restoreSimpleLabelItem.TextSize = new System.Drawing.Size(151, 24);
			//
			// _restoreCheckButton
			//
			this._restoreCheckButton.AllowFocus = false;
			this._restoreCheckButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
			this._restoreCheckButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this._restoreCheckButton.Appearance.Font = new System.Drawing.Font("Arial", 10F);
			this._restoreCheckButton.Appearance.Options.UseBackColor = true;
			this._restoreCheckButton.Appearance.Options.UseFont = true;
			this._restoreCheckButton.Appearance.Options.UseTextOptions = true;
			this._restoreCheckButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this._restoreCheckButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this._restoreCheckButton.AutoWidthInLayoutControl = true;
			this._restoreCheckButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._restoreCheckButton.GroupIndex = 1;
			this._restoreCheckButton.Image = Properties.Resources.restore_32x32;
			this._restoreCheckButton.Location = new System.Drawing.Point(42, 326);
			this._restoreCheckButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
			this._restoreCheckButton.LookAndFeel.UseDefaultLookAndFeel = false;
			this._restoreCheckButton.Name = "_restoreCheckButton";
			this._restoreCheckButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			this._restoreCheckButton.Size = new System.Drawing.Size(488, 46);
			this._restoreCheckButton.TabIndex = 6;
			this._restoreCheckButton.TabStop = false;
			this._restoreCheckButton.Text = "<size=+6><b>Add Scans</b></size><br>Select this option to restore a previously-sc" +
    "anned vessel for additional scans.";
			//
			// _copyPreviousCheckButton
			//
			this._copyPreviousCheckButton.AllowFocus = false;
			this._copyPreviousCheckButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
			this._copyPreviousCheckButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this._copyPreviousCheckButton.Appearance.Font = new System.Drawing.Font("Arial", 10F);
			this._copyPreviousCheckButton.Appearance.Options.UseBackColor = true;
			this._copyPreviousCheckButton.Appearance.Options.UseFont = true;
			this._copyPreviousCheckButton.Appearance.Options.UseTextOptions = true;
			this._copyPreviousCheckButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this._copyPreviousCheckButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this._copyPreviousCheckButton.AutoWidthInLayoutControl = true;
			this._copyPreviousCheckButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._copyPreviousCheckButton.GroupIndex = 1;
			this._copyPreviousCheckButton.Image = Properties.Resources.replace_32x32;
			this._copyPreviousCheckButton.Location = new System.Drawing.Point(42, 208);
			this._copyPreviousCheckButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
			this._copyPreviousCheckButton.LookAndFeel.UseDefaultLookAndFeel = false;
			this._copyPreviousCheckButton.Name = "_copyPreviousCheckButton";
			this._copyPreviousCheckButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			this._copyPreviousCheckButton.Size = new System.Drawing.Size(513, 46);
			this._copyPreviousCheckButton.TabIndex = 5;
			this._copyPreviousCheckButton.TabStop = false;
			this._copyPreviousCheckButton.Text = "<size=+6><b>Copy Previous</b></size><br>Select this option to create a new vessel" +
    " by copying a previously scanned vessel.";
			//
			// _createCheckButton
			//
			this._createCheckButton.AllowFocus = false;
			this._createCheckButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
			this._createCheckButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this._createCheckButton.Appearance.Font = new System.Drawing.Font("Arial", 10F);
			this._createCheckButton.Appearance.Options.UseBackColor = true;
			this._createCheckButton.Appearance.Options.UseFont = true;
			this._createCheckButton.Appearance.Options.UseTextOptions = true;
			this._createCheckButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this._createCheckButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this._createCheckButton.AutoWidthInLayoutControl = true;
			this._createCheckButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._createCheckButton.GroupIndex = 1;
			this._createCheckButton.Image = Properties.Resources.add_32x32;
			this._createCheckButton.Location = new System.Drawing.Point(42, 50);
			this._createCheckButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
			this._createCheckButton.LookAndFeel.UseDefaultLookAndFeel = false;
			this._createCheckButton.Name = "_createCheckButton";
			this._createCheckButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			this._createCheckButton.Size = new System.Drawing.Size(364, 46);
			this._createCheckButton.TabIndex = 4;
			this._createCheckButton.TabStop = false;
			this._createCheckButton.Text = "<size=+6><b>New</b></size><br>Select this option to create a brand new vessel to " +
    "scan.";
			//
			// _createLayoutControlItem
			//
			this._createLayoutControlItem.Control = this._createCheckButton;
			this._createLayoutControlItem.Location = new System.Drawing.Point(0, 38);
			this._createLayoutControlItem.Name = "_createLayoutControlItem";
			this._createLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
			this._createLayoutControlItem.Size = new System.Drawing.Size(837, 79);
			this._createLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
			this._createLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._createLayoutControlItem.TextVisible = false;
			//
			// _copyPreviousLayoutControlItem
			//
			this._copyPreviousLayoutControlItem.Control = this._copyPreviousCheckButton;
			this._copyPreviousLayoutControlItem.Location = new System.Drawing.Point(0, 196);
			this._copyPreviousLayoutControlItem.Name = "_copyPreviousLayoutControlItem";
			this._copyPreviousLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
			this._copyPreviousLayoutControlItem.Size = new System.Drawing.Size(837, 79);
			this._copyPreviousLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
			this._copyPreviousLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._copyPreviousLayoutControlItem.TextVisible = false;
			//
			// _restoreLayoutControlItem
			//
			this._restoreLayoutControlItem.Control = this._restoreCheckButton;
			this._restoreLayoutControlItem.Location = new System.Drawing.Point(0, 314);
			this._restoreLayoutControlItem.Name = "_restoreLayoutControlItem";
			this._restoreLayoutControlItem.OptionsTableLayoutItem.RowIndex = 5;
			this._restoreLayoutControlItem.Size = new System.Drawing.Size(837, 79);
			this._restoreLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
			this._restoreLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._restoreLayoutControlItem.TextVisible = false;
			//
			// VesselCreationWizardPageView
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._layoutControl);
			this.MinimumSize = new System.Drawing.Size(857, 413);
			this.Name = "VesselCreationWizardPageView";
			this.Size = new System.Drawing.Size(857, 413);
			((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
			this._layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._copyCurrentLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._createSimpleLabelItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._restoreSimpleLabelItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._createLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._copyPreviousLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._restoreLayoutControlItem)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private MVVMContext _mvvmContext;
		private Solletra.Win.Controls.SnLayoutControl _layoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
		private Solletra.Win.Controls.SnCheckButton _copyPreviousCheckButton;
		private Solletra.Win.Controls.SnCheckButton _createCheckButton;
		private DevExpress.XtraLayout.LayoutControlItem _createLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _copyPreviousLayoutControlItem;
		private Solletra.Win.Controls.SnCheckButton _restoreCheckButton;
		private DevExpress.XtraLayout.LayoutControlItem _restoreLayoutControlItem;
		private Solletra.Win.Controls.SnCheckButton _copyCurrentCheckButton;
		private DevExpress.XtraLayout.LayoutControlItem _copyCurrentLayoutControlItem;
		private DevExpress.XtraLayout.SimpleLabelItem _createSimpleLabelItem;
		private DevExpress.XtraLayout.SimpleLabelItem _restoreSimpleLabelItem;
	}
}
