namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling
{
  partial class TimelineIntervalView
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
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.XtraLayout.ColumnDefinition col1 = new DevExpress.XtraLayout.ColumnDefinition();
      DevExpress.XtraLayout.RowDefinition row1 = new DevExpress.XtraLayout.RowDefinition();
      DevExpress.XtraLayout.RowDefinition row2 = new DevExpress.XtraLayout.RowDefinition();
      DevExpress.XtraLayout.RowDefinition row3 = new DevExpress.XtraLayout.RowDefinition();
      this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
      this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
      this._totalHoursSpinEdit = new DevExpress.XtraEditors.SpinEdit();
      this._scanIntervalComboBoxEdit = new Solletra.Win.Controls.SnComboBoxEdit();
      this._startAtTimeEdit = new DevExpress.XtraEditors.TimeEdit();
      this._okSimpleButton = new Solletra.Win.Controls.SnSimpleButton();
      this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this._actionLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this._okLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this._intervalLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this._startAtLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._scanIntervalLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._totalHoursLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._hoursSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
      this._statementSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
      ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
      this._layoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._totalHoursSpinEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._scanIntervalComboBoxEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._startAtTimeEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._actionLayoutControlGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._okLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._intervalLayoutControlGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._startAtLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._scanIntervalLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._totalHoursLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._hoursSimpleLabelItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._statementSimpleLabelItem)).BeginInit();
      this.SuspendLayout();
      // 
      // _mvvmContext
      // 
      this._mvvmContext.ContainerControl = this;
      this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.TimelineIntervalViewModel);
      // 
      // _layoutControl
      // 
      this._layoutControl.Controls.Add(this._totalHoursSpinEdit);
      this._layoutControl.Controls.Add(this._scanIntervalComboBoxEdit);
      this._layoutControl.Controls.Add(this._startAtTimeEdit);
      this._layoutControl.Controls.Add(this._okSimpleButton);
      this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this._layoutControl.Location = new System.Drawing.Point(0, 0);
      this._layoutControl.Name = "_layoutControl";
      this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2131, 366, 627, 526);
      this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
      this._layoutControl.Root = this._rootLayoutControlGroup;
      this._layoutControl.Size = new System.Drawing.Size(308, 185);
      this._layoutControl.TabIndex = 0;
      this._layoutControl.Text = "layoutControl1";
      // 
      // _totalHoursSpinEdit
      // 
      this._totalHoursSpinEdit.EditValue = new decimal(new int[] {
            24,
            0,
            0,
            0});
      this._totalHoursSpinEdit.Location = new System.Drawing.Point(133, 82);
      this._totalHoursSpinEdit.Name = "_totalHoursSpinEdit";
      this._totalHoursSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this._totalHoursSpinEdit.Properties.IsFloatValue = false;
      this._totalHoursSpinEdit.Properties.Mask.EditMask = "G0";
      this._totalHoursSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
      this._totalHoursSpinEdit.Properties.MaxValue = new decimal(new int[] {
            24,
            0,
            0,
            0});
      this._totalHoursSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this._totalHoursSpinEdit.Size = new System.Drawing.Size(104, 20);
      this._totalHoursSpinEdit.TabIndex = 8;
      // 
      // _scanIntervalComboBoxEdit
      // 
      this._scanIntervalComboBoxEdit.Location = new System.Drawing.Point(133, 48);
      this._scanIntervalComboBoxEdit.Name = "_scanIntervalComboBoxEdit";
      this._scanIntervalComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this._scanIntervalComboBoxEdit.Size = new System.Drawing.Size(163, 20);
      this._scanIntervalComboBoxEdit.TabIndex = 7;
      // 
      // _startAtTimeEdit
      // 
      this._startAtTimeEdit.EditValue = new System.DateTime(2016, 2, 3, 0, 0, 0, 0);
      this._startAtTimeEdit.Location = new System.Drawing.Point(133, 12);
      this._startAtTimeEdit.Name = "_startAtTimeEdit";
      this._startAtTimeEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this._startAtTimeEdit.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
      this._startAtTimeEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
      this._startAtTimeEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
      this._startAtTimeEdit.Properties.Appearance.Options.UseBackColor = true;
      this._startAtTimeEdit.Properties.Appearance.Options.UseBorderColor = true;
      this._startAtTimeEdit.Properties.Appearance.Options.UseFont = true;
      this._startAtTimeEdit.Properties.Appearance.Options.UseForeColor = true;
      this._startAtTimeEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      serializableAppearanceObject9.BackColor = System.Drawing.Color.White;
      serializableAppearanceObject9.Options.UseBackColor = true;
      serializableAppearanceObject10.BackColor = System.Drawing.Color.White;
      serializableAppearanceObject10.Options.UseBackColor = true;
      serializableAppearanceObject11.BackColor = System.Drawing.Color.White;
      serializableAppearanceObject11.Options.UseBackColor = true;
      serializableAppearanceObject12.BackColor = System.Drawing.Color.White;
      serializableAppearanceObject12.Options.UseBackColor = true;
      this._startAtTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, true)});
      this._startAtTimeEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
      this._startAtTimeEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this._startAtTimeEdit.Properties.Mask.EditMask = "t";
      this._startAtTimeEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
      this._startAtTimeEdit.Properties.SpinStyle = DevExpress.XtraEditors.Controls.SpinStyles.Horizontal;
      this._startAtTimeEdit.Properties.TimeEditStyle = DevExpress.XtraEditors.Repository.TimeEditStyle.TouchUI;
      this._startAtTimeEdit.Size = new System.Drawing.Size(163, 22);
      this._startAtTimeEdit.TabIndex = 6;
      // 
      // _okSimpleButton
      // 
      this._okSimpleButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
      this._okSimpleButton.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
      this._okSimpleButton.Appearance.ForeColor = System.Drawing.Color.White;
      this._okSimpleButton.Appearance.Options.UseBackColor = true;
      this._okSimpleButton.Appearance.Options.UseFont = true;
      this._okSimpleButton.Appearance.Options.UseForeColor = true;
      this._okSimpleButton.AutoWidthInLayoutControl = true;
      this._okSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this._okSimpleButton.Location = new System.Drawing.Point(221, 150);
      this._okSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
      this._okSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
      this._okSimpleButton.Name = "_okSimpleButton";
      this._okSimpleButton.Size = new System.Drawing.Size(75, 23);
      this._okSimpleButton.TabIndex = 4;
      this._okSimpleButton.Text = "OK";
      // 
      // _rootLayoutControlGroup
      // 
      this._rootLayoutControlGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
      this._rootLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
      this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this._rootLayoutControlGroup.GroupBordersVisible = false;
      this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._actionLayoutControlGroup,
            this._intervalLayoutControlGroup,
            this._statementSimpleLabelItem});
      this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
      this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
      this._rootLayoutControlGroup.Name = "Root";
      this._rootLayoutControlGroup.OptionsItemText.TextToControlDistance = 15;
      col1.SizeType = System.Windows.Forms.SizeType.Percent;
      col1.Width = 100D;
      this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            col1});
      row1.Height = 100D;
      row1.SizeType = System.Windows.Forms.SizeType.Percent;
      row2.Height = 38D;
      row2.SizeType = System.Windows.Forms.SizeType.AutoSize;
      row3.Height = 27D;
      row3.SizeType = System.Windows.Forms.SizeType.AutoSize;
      this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            row1,
            row2,
            row3});
      this._rootLayoutControlGroup.Size = new System.Drawing.Size(308, 185);
      this._rootLayoutControlGroup.TextVisible = false;
      // 
      // _actionLayoutControlGroup
      // 
      this._actionLayoutControlGroup.GroupBordersVisible = false;
      this._actionLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._okLayoutControlItem,
            this.emptySpaceItem1});
      this._actionLayoutControlGroup.Location = new System.Drawing.Point(0, 138);
      this._actionLayoutControlGroup.Name = "_actionLayoutControlGroup";
      this._actionLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 2;
      this._actionLayoutControlGroup.Size = new System.Drawing.Size(288, 27);
      // 
      // _okLayoutControlItem
      // 
      this._okLayoutControlItem.Control = this._okSimpleButton;
      this._okLayoutControlItem.Location = new System.Drawing.Point(209, 0);
      this._okLayoutControlItem.MaxSize = new System.Drawing.Size(79, 27);
      this._okLayoutControlItem.MinSize = new System.Drawing.Size(79, 27);
      this._okLayoutControlItem.Name = "_okLayoutControlItem";
      this._okLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
      this._okLayoutControlItem.Size = new System.Drawing.Size(79, 27);
      this._okLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this._okLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
      this._okLayoutControlItem.TextVisible = false;
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(209, 27);
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      // 
      // _intervalLayoutControlGroup
      // 
      this._intervalLayoutControlGroup.GroupBordersVisible = false;
      this._intervalLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._startAtLayoutControlItem,
            this._scanIntervalLayoutControlItem,
            this._totalHoursLayoutControlItem,
            this._hoursSimpleLabelItem});
      this._intervalLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
      this._intervalLayoutControlGroup.Name = "_intervalLayoutControlGroup";
      this._intervalLayoutControlGroup.Size = new System.Drawing.Size(288, 100);
      // 
      // _startAtLayoutControlItem
      // 
      this._startAtLayoutControlItem.Control = this._startAtTimeEdit;
      this._startAtLayoutControlItem.Location = new System.Drawing.Point(0, 0);
      this._startAtLayoutControlItem.Name = "_startAtLayoutControlItem";
      this._startAtLayoutControlItem.Size = new System.Drawing.Size(288, 26);
      this._startAtLayoutControlItem.Text = "Starting At";
      this._startAtLayoutControlItem.TextSize = new System.Drawing.Size(106, 16);
      // 
      // _scanIntervalLayoutControlItem
      // 
      this._scanIntervalLayoutControlItem.Control = this._scanIntervalComboBoxEdit;
      this._scanIntervalLayoutControlItem.Location = new System.Drawing.Point(0, 26);
      this._scanIntervalLayoutControlItem.Name = "_scanIntervalLayoutControlItem";
      this._scanIntervalLayoutControlItem.Size = new System.Drawing.Size(288, 34);
      this._scanIntervalLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
      this._scanIntervalLayoutControlItem.Text = "Add Scans Every";
      this._scanIntervalLayoutControlItem.TextSize = new System.Drawing.Size(106, 16);
      // 
      // _totalHoursLayoutControlItem
      // 
      this._totalHoursLayoutControlItem.Control = this._totalHoursSpinEdit;
      this._totalHoursLayoutControlItem.Location = new System.Drawing.Point(0, 60);
      this._totalHoursLayoutControlItem.Name = "_totalHoursLayoutControlItem";
      this._totalHoursLayoutControlItem.Size = new System.Drawing.Size(229, 40);
      this._totalHoursLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
      this._totalHoursLayoutControlItem.Text = "For a Total of";
      this._totalHoursLayoutControlItem.TextSize = new System.Drawing.Size(106, 16);
      // 
      // _hoursSimpleLabelItem
      // 
      this._hoursSimpleLabelItem.AllowHotTrack = false;
      this._hoursSimpleLabelItem.Location = new System.Drawing.Point(229, 60);
      this._hoursSimpleLabelItem.Name = "_hoursSimpleLabelItem";
      this._hoursSimpleLabelItem.Size = new System.Drawing.Size(59, 40);
      this._hoursSimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
      this._hoursSimpleLabelItem.Text = "Hours";
      this._hoursSimpleLabelItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this._hoursSimpleLabelItem.TextSize = new System.Drawing.Size(36, 16);
      // 
      // _statementSimpleLabelItem
      // 
      this._statementSimpleLabelItem.AllowHotTrack = false;
      this._statementSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
      this._statementSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
      this._statementSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
      this._statementSimpleLabelItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this._statementSimpleLabelItem.Location = new System.Drawing.Point(0, 100);
      this._statementSimpleLabelItem.Name = "_statementSimpleLabelItem";
      this._statementSimpleLabelItem.OptionsTableLayoutItem.RowIndex = 1;
      this._statementSimpleLabelItem.Size = new System.Drawing.Size(288, 38);
      this._statementSimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 5);
      this._statementSimpleLabelItem.Text = "Schedule Repeats Daily";
      this._statementSimpleLabelItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this._statementSimpleLabelItem.TextSize = new System.Drawing.Size(181, 19);
      // 
      // TimelineIntervalView
      // 
      this.Controls.Add(this._layoutControl);
      this.Name = "TimelineIntervalView";
      this.Size = new System.Drawing.Size(308, 185);
      ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
      this._layoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._totalHoursSpinEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._scanIntervalComboBoxEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._startAtTimeEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._actionLayoutControlGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._okLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._intervalLayoutControlGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._startAtLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._scanIntervalLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._totalHoursLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._hoursSimpleLabelItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._statementSimpleLabelItem)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
    private Solletra.Win.Controls.SnLayoutControl _layoutControl;
    private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
    private Solletra.Win.Controls.SnSimpleButton _okSimpleButton;
    private DevExpress.XtraLayout.LayoutControlGroup _actionLayoutControlGroup;
    private DevExpress.XtraLayout.LayoutControlItem _okLayoutControlItem;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraEditors.TimeEdit _startAtTimeEdit;
    private DevExpress.XtraLayout.LayoutControlGroup _intervalLayoutControlGroup;
    private DevExpress.XtraLayout.LayoutControlItem _startAtLayoutControlItem;
    private Solletra.Win.Controls.SnComboBoxEdit _scanIntervalComboBoxEdit;
    private DevExpress.XtraLayout.LayoutControlItem _scanIntervalLayoutControlItem;
    private DevExpress.XtraEditors.SpinEdit _totalHoursSpinEdit;
    private DevExpress.XtraLayout.LayoutControlItem _totalHoursLayoutControlItem;
    private DevExpress.XtraLayout.SimpleLabelItem _hoursSimpleLabelItem;
    private DevExpress.XtraLayout.SimpleLabelItem _statementSimpleLabelItem;
  }
}
