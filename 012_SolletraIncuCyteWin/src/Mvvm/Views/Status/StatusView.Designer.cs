using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Status
{
	partial class StatusView
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._scanHistorySimpleButton = new Solletra.Win.Controls.SnSelectableUltraFlatButton();
            this._logsSimpleButton = new Solletra.Win.Controls.SnSelectableUltraFlatButton();
            this._modeFrame = new DevExpress.XtraBars.Navigation.NavigationFrame();
            this._currentStatusSimpleButton = new Solletra.Win.Controls.SnSelectableUltraFlatButton();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._statusModeLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._currentStatusLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._logsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._scanHistoryLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._modeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._modeFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._statusModeLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._currentStatusLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._logsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanHistoryLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._modeLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Status.StatusViewModel);
            // 
            // _layoutControl
            // 
            this._layoutControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(66)))), ((int)(((byte)(69)))));
            this._layoutControl.Controls.Add(this._scanHistorySimpleButton);
            this._layoutControl.Controls.Add(this._logsSimpleButton);
            this._layoutControl.Controls.Add(this._modeFrame);
            this._layoutControl.Controls.Add(this._currentStatusSimpleButton);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(474, 287);
            this._layoutControl.TabIndex = 0;
            this._layoutControl.Text = "snLayoutControl1";
            // 
            // _scanHistorySimpleButton
            // 
            this._scanHistorySimpleButton.AutoWidthInLayoutControl = true;
            this._scanHistorySimpleButton.Location = new System.Drawing.Point(112, 2);
            this._scanHistorySimpleButton.Name = "_scanHistorySimpleButton";
            this._scanHistorySimpleButton.Selected = false;
            this._scanHistorySimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._scanHistorySimpleButton.Size = new System.Drawing.Size(69, 22);
            this._scanHistorySimpleButton.TabIndex = 7;
            this._scanHistorySimpleButton.Text = "Scan History";
            this._scanHistorySimpleButton.UseDefinedAppearances = false;
            // 
            // _logsSimpleButton
            // 
            this._logsSimpleButton.AutoWidthInLayoutControl = true;
            this._logsSimpleButton.Location = new System.Drawing.Point(67, 2);
            this._logsSimpleButton.Name = "_logsSimpleButton";
            this._logsSimpleButton.Selected = false;
            this._logsSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._logsSimpleButton.Size = new System.Drawing.Size(31, 22);
            this._logsSimpleButton.TabIndex = 6;
            this._logsSimpleButton.Text = "Logs";
            this._logsSimpleButton.UseDefinedAppearances = false;
            // 
            // _modeFrame
            // 
            this._modeFrame.Location = new System.Drawing.Point(0, 26);
            this._modeFrame.Name = "_modeFrame";
            this._modeFrame.SelectedPage = null;
            this._modeFrame.Size = new System.Drawing.Size(474, 261);
            this._modeFrame.TabIndex = 5;
            this._modeFrame.TransitionAnimationProperties.FrameInterval = 5000;
            // 
            // _currentStatusSimpleButton
            // 
            this._currentStatusSimpleButton.AutoWidthInLayoutControl = true;
            this._currentStatusSimpleButton.Location = new System.Drawing.Point(7, 2);
            this._currentStatusSimpleButton.Name = "_currentStatusSimpleButton";
            this._currentStatusSimpleButton.Selected = false;
            this._currentStatusSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._currentStatusSimpleButton.Size = new System.Drawing.Size(46, 22);
            this._currentStatusSimpleButton.TabIndex = 4;
            this._currentStatusSimpleButton.Text = "Current";
            this._currentStatusSimpleButton.UseDefinedAppearances = false;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._statusModeLayoutControlGroup,
            this._modeLayoutControlItem});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 100D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1});
            rowDefinition1.Height = 26D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition2.Height = 100D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2});
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(474, 287);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _statusModeLayoutControlGroup
            // 
            this._statusModeLayoutControlGroup.GroupBordersVisible = false;
            this._statusModeLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._currentStatusLayoutControlItem,
            this._logsLayoutControlItem,
            this._scanHistoryLayoutControlItem});
            this._statusModeLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._statusModeLayoutControlGroup.Name = "_statusModeLayoutControlGroup";
            this._statusModeLayoutControlGroup.Size = new System.Drawing.Size(474, 26);
            // 
            // _currentStatusLayoutControlItem
            // 
            this._currentStatusLayoutControlItem.Control = this._currentStatusSimpleButton;
            this._currentStatusLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._currentStatusLayoutControlItem.Name = "_currentStatusLayoutControlItem";
            this._currentStatusLayoutControlItem.Size = new System.Drawing.Size(60, 26);
            this._currentStatusLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            this._currentStatusLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._currentStatusLayoutControlItem.TextVisible = false;
            // 
            // _logsLayoutControlItem
            // 
            this._logsLayoutControlItem.Control = this._logsSimpleButton;
            this._logsLayoutControlItem.Location = new System.Drawing.Point(60, 0);
            this._logsLayoutControlItem.Name = "_logsLayoutControlItem";
            this._logsLayoutControlItem.Size = new System.Drawing.Size(45, 26);
            this._logsLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            this._logsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._logsLayoutControlItem.TextVisible = false;
            // 
            // _scanHistoryLayoutControlItem
            // 
            this._scanHistoryLayoutControlItem.Control = this._scanHistorySimpleButton;
            this._scanHistoryLayoutControlItem.Location = new System.Drawing.Point(105, 0);
            this._scanHistoryLayoutControlItem.Name = "_scanHistoryLayoutControlItem";
            this._scanHistoryLayoutControlItem.Size = new System.Drawing.Size(369, 26);
            this._scanHistoryLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            this._scanHistoryLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._scanHistoryLayoutControlItem.TextVisible = false;
            // 
            // _modeLayoutControlItem
            // 
            this._modeLayoutControlItem.Control = this._modeFrame;
            this._modeLayoutControlItem.Location = new System.Drawing.Point(0, 26);
            this._modeLayoutControlItem.Name = "_modeLayoutControlItem";
            this._modeLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._modeLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._modeLayoutControlItem.Size = new System.Drawing.Size(474, 261);
            this._modeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._modeLayoutControlItem.TextVisible = false;
            // 
            // StatusView
            // 
            this.Controls.Add(this._layoutControl);
            this.Name = "StatusView";
            this.Size = new System.Drawing.Size(474, 287);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._modeFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._statusModeLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._currentStatusLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._logsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanHistoryLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._modeLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		#region Private Fields

		private System.ComponentModel.IContainer components;
		private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
		private SnLayoutControl _layoutControl;
		private SnSelectableUltraFlatButton _scanHistorySimpleButton;
		private SnSelectableUltraFlatButton _logsSimpleButton;
		private DevExpress.XtraBars.Navigation.NavigationFrame _modeFrame;
		private SnSelectableUltraFlatButton _currentStatusSimpleButton;
		private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlGroup _statusModeLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem _currentStatusLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _logsLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _scanHistoryLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _modeLayoutControlItem;

		#endregion
	}
}
