namespace Solletra.IncuCyte.Win.Vessels
{
  using Solletra.Win.Controls;

  partial class VesselChannelDescription
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private SnLayoutControl _layoutControl;
    private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
    private DevExpress.XtraLayout.SimpleLabelItem _channelSimpleLabelItem;
    private DevExpress.XtraLayout.SimpleLabelItem _acquisitionTimeSimpleLabelItem;
    private DevExpress.XtraLayout.EmptySpaceItem _emptySpaceItem;
    private DevExpress.XtraLayout.SimpleLabelItem _specsSimpleLabelItem;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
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
    protected override void InitializeComponent()
    {
      _layoutControl = new SnLayoutControl();
      _rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      _channelSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
      _acquisitionTimeSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
      _emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
      _specsSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
      ((System.ComponentModel.ISupportInitialize)(_layoutControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(_channelSimpleLabelItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(_acquisitionTimeSimpleLabelItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(_emptySpaceItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(_specsSimpleLabelItem)).BeginInit();
      SuspendLayout();
      // 
      // __layoutControl
      // 
      _layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
      _layoutControl.Location = new System.Drawing.Point(0, 0);
      _layoutControl.Name = "_layoutControl";
      _layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2586, 181, 250, 350);
      _layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
      _layoutControl.Root = _rootLayoutControlGroup;
      _layoutControl.Size = new System.Drawing.Size(233, 60);
      _layoutControl.TabIndex = 3;
      _layoutControl.Text = "layoutControl1";
      // 
      // __rootLayoutControlGroup
      // 
      _rootLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.White;
      _rootLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
      _rootLayoutControlGroup.AppearanceItemCaption.BackColor = System.Drawing.Color.White;
      _rootLayoutControlGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F);
      _rootLayoutControlGroup.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
      _rootLayoutControlGroup.AppearanceItemCaption.Options.UseBackColor = true;
      _rootLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
      _rootLayoutControlGroup.AppearanceItemCaption.Options.UseForeColor = true;
      _rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      _rootLayoutControlGroup.GroupBordersVisible = false;
      _rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { _channelSimpleLabelItem, _acquisitionTimeSimpleLabelItem, _emptySpaceItem, _specsSimpleLabelItem });
      _rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
      _rootLayoutControlGroup.Name = "Root";
      _rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      _rootLayoutControlGroup.Size = new System.Drawing.Size(233, 60);
      _rootLayoutControlGroup.TextVisible = false;
      // 
      // __channelSimpleLabelItem
      // 
      _channelSimpleLabelItem.AllowHotTrack = false;
      _channelSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
      _channelSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
      _channelSimpleLabelItem.Location = new System.Drawing.Point(0, 0);
      _channelSimpleLabelItem.Name = "_channelSimpleLabelItem";
      _channelSimpleLabelItem.Size = new System.Drawing.Size(233, 20);
      _channelSimpleLabelItem.Text = "{set by code}";
      _channelSimpleLabelItem.TextSize = new System.Drawing.Size(188, 16);
      // 
      // __acquisitionTimeSimpleLabelItem
      // 
      _acquisitionTimeSimpleLabelItem.AllowHotTrack = false;
      _acquisitionTimeSimpleLabelItem.Location = new System.Drawing.Point(20, 40);
      _acquisitionTimeSimpleLabelItem.MaxSize = new System.Drawing.Size(0, 20);
      _acquisitionTimeSimpleLabelItem.MinSize = new System.Drawing.Size(192, 1);
      _acquisitionTimeSimpleLabelItem.Name = "_acquisitionTimeSimpleLabelItem";
      _acquisitionTimeSimpleLabelItem.Size = new System.Drawing.Size(213, 20);
      _acquisitionTimeSimpleLabelItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      _acquisitionTimeSimpleLabelItem.Text = "Acquisition Time:   {set by code}";
      _acquisitionTimeSimpleLabelItem.TextSize = new System.Drawing.Size(188, 16);
      // 
      // __emptySpaceItem
      // 
      _emptySpaceItem.AllowHotTrack = false;
      _emptySpaceItem.Location = new System.Drawing.Point(0, 20);
      _emptySpaceItem.MaxSize = new System.Drawing.Size(20, 20);
      _emptySpaceItem.MinSize = new System.Drawing.Size(20, 20);
      _emptySpaceItem.Name = "_emptySpaceItem";
      _emptySpaceItem.Size = new System.Drawing.Size(20, 40);
      _emptySpaceItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      _emptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
      // 
      // __specsSimpleLabelItem
      // 
      _specsSimpleLabelItem.AllowHotTrack = false;
      _specsSimpleLabelItem.Location = new System.Drawing.Point(20, 20);
      _specsSimpleLabelItem.Name = "_specsSimpleLabelItem";
      _specsSimpleLabelItem.Size = new System.Drawing.Size(213, 20);
      _specsSimpleLabelItem.Text = "{set by code}";
      _specsSimpleLabelItem.TextSize = new System.Drawing.Size(188, 16);
      // 
      // VesselChannelDescription
      // 
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      Controls.Add(_layoutControl);
      Name = "VesselChannelDescription";
      Size = new System.Drawing.Size(233, 60);
      ((System.ComponentModel.ISupportInitialize)(_layoutControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(_channelSimpleLabelItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(_acquisitionTimeSimpleLabelItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(_emptySpaceItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(_specsSimpleLabelItem)).EndInit();
      ResumeLayout(false);
    }

    #endregion
  }
}
