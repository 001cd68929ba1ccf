/*
 * Edits the layout of one vessel type at three objective magnifications (20x, 10x and 4x), and
 * runs batch tools over vessel and tray XML files. LoadContext stores the loaded wrapper and fills
 * one SectorMagnificationControl per magnification. Selecting a magnification records the chosen
 * vessel type and objective, rebuilds _imageRules from them, and hands the shared sector grid to
 * that control with image size, sites and densities taken from those rules. Saving first checks
 * every scan pattern against its valid sectors. The Tools menu sorts, merges, imports or converts
 * files on disk without touching the loaded vessel. A vessel must be loaded before the
 * magnification panel, its copy actions or Save As are used, because they all read _wrapper.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Mvvm;
using Solletra.FlowControl;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Devices.Optics.Objectives;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Schedules.Rules;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Forms;

#endregion

namespace Solletra.IncuCyte.Win.VesselWares
{
  /// <summary>
  /// Most editors on this form are created hidden and disabled. Only the menu, the sector grid and
  /// the magnification panel take part in the flow; the panel stays disabled until LoadContext
  /// enables it.
  /// </summary>
  public class ValidSectorsForm : IcFormBase
  {
    /// <summary>
    /// Vessel type of the magnification shown in the sector grid. UpdateImageRules reads it, so it
    /// must be set before that call.
    /// </summary>
    private VesselTypeState _selectedVesselTypeByMag;

    /// <summary>
    /// Loaded vessel holding one scan pattern and valid sector set per magnification. It is null
    /// until LoadContext runs.
    /// </summary>
    private VesselTypeXmlWrapper _wrapper;

    /// <summary>
    /// Mute scope used while the constructor fills the editors. btnWrite_Click does nothing while
    /// IsMuted is true.
    /// </summary>
    private Muteable _mute;

    /// <summary>
    /// Objectives read from the export template, loaded on first use by GetObjective and then kept
    /// for the life of the form.
    /// </summary>
    private Objective[] _Objectives;

    private DevExpress.XtraEditors.SpinEdit nudSectorColumns;
    private DevExpress.XtraEditors.LabelControl label1;
    private DevExpress.XtraEditors.LabelControl label2;
    private DevExpress.XtraEditors.SpinEdit nudSectorRows;
    private DevExpress.XtraEditors.LabelControl label3;
    private DevExpress.XtraEditors.SpinEdit nudSectorHeight;
    private DevExpress.XtraEditors.LabelControl label4;
    private DevExpress.XtraEditors.SpinEdit nudSectorWidth;
    private DevExpress.XtraEditors.LabelControl label5;
    private DevExpress.XtraEditors.SpinEdit nudOffsetY;
    private DevExpress.XtraEditors.LabelControl label6;
    private DevExpress.XtraEditors.SpinEdit nudOffsetX;
    private DevExpress.XtraEditors.LabelControl label7;
    private DevExpress.XtraEditors.SpinEdit nudPercetageViewable;
    private DevExpress.XtraEditors.CheckEdit cbxAdjustSectorSize;
    private DevExpress.XtraEditors.CheckEdit cbxUpdateScanPattern;
    private DevExpress.XtraEditors.SimpleButton btnOffsetUpperLeft;
    private DevExpress.XtraEditors.CheckEdit cbxAdjustSizeInSectors;
    private DevExpress.XtraEditors.SimpleButton btnWrite;
    private FolderBrowserDialog folderBrowserDialog;
    private DevExpress.XtraEditors.LabelControl label9;
    private Solletra.Win.Controls.SnComboBoxEdit cBoxMagnification;
    private VesselTypeSectorControl vesselTypeSectorControl;
    private Solletra.Win.Controls.SnComboBoxEdit _imagesPerSwellCombo;
    private DevExpress.XtraEditors.CheckEdit _imgSiteEngineCheck;
    private DevExpress.XtraEditors.CheckEdit _scnPatternsChk;
    private FlowLayoutPanel _magControlPanel;
    private SectorMagnificationControl x20;
    private SectorMagnificationControl x10;
    private SectorMagnificationControl x04;
    private DevExpress.XtraBars.BarManager _menuManager;
    private DevExpress.XtraBars.Bar _mainMenuBar;
    private DevExpress.XtraBars.BarSubItem _fileBarSubItem;
    private DevExpress.XtraBars.BarButtonItem _openVesselBarButtonItem;
    private DevExpress.XtraBars.BarButtonItem _saveAsBarButtonItem;
    private DevExpress.XtraBars.BarSubItem _toolsBarSubItem;
    private DevExpress.XtraBars.BarButtonItem _compressBarButtonItem;
    private DevExpress.XtraBars.BarButtonItem _importBarButtonItem;
    private DevExpress.XtraBars.BarButtonItem _orderTraysBarButtonItem;
    private DevExpress.XtraBars.BarButtonItem _orderVesselTypesBarButtonItem;
    private DevExpress.XtraBars.BarButtonItem _generateUploadBarButtonItem;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private System.ComponentModel.IContainer components;

    #region Constructor, Dispose

    public ValidSectorsForm()
    {
      _scnPatternsChk.CheckedChanged += _scnPatternsChk_CheckedChanged;

      _mute = new Muteable();
      // The editors are filled inside the mute scope. The images per sector choices 1, 4 and 9
      // match the fixed list GetImagesPerSwell returns when the image site engine is off, and
      // index 0 selects 1 so GetImageSites always has an item to cast.
      using (new Mute(_mute))
      {
        nudPercetageViewable.Value = Convert.ToDecimal(95f);
        cBoxMagnification.Properties.Items.Add(ObjectiveMagnificationCode.x20);
        cBoxMagnification.Properties.Items.Add(ObjectiveMagnificationCode.x10);
        cBoxMagnification.Properties.Items.Add(ObjectiveMagnificationCode.x04);

        _imagesPerSwellCombo.Properties.Items.Add(1);
        _imagesPerSwellCombo.Properties.Items.Add(4);
        _imagesPerSwellCombo.Properties.Items.Add(9);
        _imagesPerSwellCombo.SelectedIndex = 0;
      }

      // Clicking a magnification control makes it the one driving the sector grid. CopyTo copies
      // that control's vessel into another magnification.
      x20.UserClicked += x20_UserClicked;
      x10.UserClicked += x10_UserClicked;
      x04.UserClicked += x04_UserClicked;

      x20.CopyTo += x20_CopyTo;
      x10.CopyTo += x10_CopyTo;
      x04.CopyTo += x04_CopyTo;

      _magControlPanel.Controls.Add(x20);
      _magControlPanel.Controls.Add(x10);
      _magControlPanel.Controls.Add(x04);
    }

    /// <summary>
    /// Disposing components also disposes the bar manager, which was created with that container.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Designer

    /// <summary>
    /// Designer layout. In the decimal literals the fourth int holds the scale in bits 16 to 23 and
    /// the sign in bit 31. So {1,0,0,131072} is 0.01, {1,0,0,65536} is 0.1, and
    /// {1000,0,0,-2147483648} is -1000.
    /// </summary>
    protected override void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      nudSectorColumns = new DevExpress.XtraEditors.SpinEdit();
      label1 = new DevExpress.XtraEditors.LabelControl();
      label2 = new DevExpress.XtraEditors.LabelControl();
      nudSectorRows = new DevExpress.XtraEditors.SpinEdit();
      label3 = new DevExpress.XtraEditors.LabelControl();
      nudSectorHeight = new DevExpress.XtraEditors.SpinEdit();
      label4 = new DevExpress.XtraEditors.LabelControl();
      nudSectorWidth = new DevExpress.XtraEditors.SpinEdit();
      label5 = new DevExpress.XtraEditors.LabelControl();
      nudOffsetY = new DevExpress.XtraEditors.SpinEdit();
      label6 = new DevExpress.XtraEditors.LabelControl();
      nudOffsetX = new DevExpress.XtraEditors.SpinEdit();
      label7 = new DevExpress.XtraEditors.LabelControl();
      nudPercetageViewable = new DevExpress.XtraEditors.SpinEdit();
      cbxAdjustSectorSize = new DevExpress.XtraEditors.CheckEdit();
      cbxUpdateScanPattern = new DevExpress.XtraEditors.CheckEdit();
      btnOffsetUpperLeft = new DevExpress.XtraEditors.SimpleButton();
      cbxAdjustSizeInSectors = new DevExpress.XtraEditors.CheckEdit();
      btnWrite = new DevExpress.XtraEditors.SimpleButton();
      folderBrowserDialog = new FolderBrowserDialog();
      label9 = new DevExpress.XtraEditors.LabelControl();
      cBoxMagnification = new Solletra.Win.Controls.SnComboBoxEdit();
      _imagesPerSwellCombo = new Solletra.Win.Controls.SnComboBoxEdit();
      _imgSiteEngineCheck = new DevExpress.XtraEditors.CheckEdit();
      _scnPatternsChk = new DevExpress.XtraEditors.CheckEdit();
      _magControlPanel = new FlowLayoutPanel();
      x20 = new SectorMagnificationControl();
      x10 = new SectorMagnificationControl();
      x04 = new SectorMagnificationControl();
      vesselTypeSectorControl = new VesselTypeSectorControl();
      _menuManager = new DevExpress.XtraBars.BarManager(components);
      _mainMenuBar = new DevExpress.XtraBars.Bar();
      _fileBarSubItem = new DevExpress.XtraBars.BarSubItem();
      _openVesselBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
      _saveAsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
      _toolsBarSubItem = new DevExpress.XtraBars.BarSubItem();
      _compressBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
      _importBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
      _orderTraysBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
      _orderVesselTypesBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
      _generateUploadBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
      barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      ((System.ComponentModel.ISupportInitialize)(nudSectorColumns.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(nudSectorRows.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(nudSectorHeight.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(nudSectorWidth.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(nudOffsetY.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(nudOffsetX.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(nudPercetageViewable.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(cbxAdjustSectorSize.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(cbxUpdateScanPattern.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(cbxAdjustSizeInSectors.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(cBoxMagnification.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(_imagesPerSwellCombo.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(_imgSiteEngineCheck.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(_scnPatternsChk.Properties)).BeginInit();
      _magControlPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(vesselTypeSectorControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(_menuManager)).BeginInit();
      SuspendLayout();
      // 
      // nudSectorColumns
      // 
      nudSectorColumns.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      nudSectorColumns.Enabled = false;
      nudSectorColumns.Location = new Point(280, 579);
      nudSectorColumns.Name = "nudSectorColumns";
      nudSectorColumns.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      nudSectorColumns.Properties.Mask.EditMask = "G0";
      nudSectorColumns.Properties.Mask.UseMaskAsDisplayFormat = true;
      nudSectorColumns.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
      nudSectorColumns.Size = new Size(40, 20);
      nudSectorColumns.TabIndex = 1;
      nudSectorColumns.Visible = false;
      // 
      // label1
      // 
      label1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      label1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      label1.Enabled = false;
      label1.Location = new Point(328, 582);
      label1.Name = "label1";
      label1.Size = new Size(74, 13);
      label1.TabIndex = 2;
      label1.Text = "Sector Columns";
      label1.Visible = false;
      // 
      // label2
      // 
      label2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      label2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      label2.Enabled = false;
      label2.Location = new Point(328, 616);
      label2.Name = "label2";
      label2.Size = new Size(60, 13);
      label2.TabIndex = 4;
      label2.Text = "Sector Rows";
      label2.Visible = false;
      // 
      // nudSectorRows
      // 
      nudSectorRows.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      nudSectorRows.Enabled = false;
      nudSectorRows.Location = new Point(280, 614);
      nudSectorRows.Name = "nudSectorRows";
      nudSectorRows.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      nudSectorRows.Properties.Mask.EditMask = "G0";
      nudSectorRows.Properties.Mask.UseMaskAsDisplayFormat = true;
      nudSectorRows.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
      nudSectorRows.Size = new Size(40, 20);
      nudSectorRows.TabIndex = 3;
      nudSectorRows.Visible = false;
      // 
      // label3
      // 
      label3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      label3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      label3.Enabled = false;
      label3.Location = new Point(524, 616);
      label3.Name = "label3";
      label3.Size = new Size(65, 13);
      label3.TabIndex = 8;
      label3.Text = "Sector Height";
      label3.Visible = false;
      // 
      // nudSectorHeight
      // 
      nudSectorHeight.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      nudSectorHeight.Enabled = false;
      nudSectorHeight.Location = new Point(468, 614);
      nudSectorHeight.Name = "nudSectorHeight";
      nudSectorHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      nudSectorHeight.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
      nudSectorHeight.Properties.Mask.EditMask = "G2";
      nudSectorHeight.Properties.Mask.UseMaskAsDisplayFormat = true;
      nudSectorHeight.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
      nudSectorHeight.Size = new Size(56, 20);
      nudSectorHeight.TabIndex = 7;
      nudSectorHeight.Visible = false;
      // 
      // label4
      // 
      label4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      label4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      label4.Enabled = false;
      label4.Location = new Point(524, 582);
      label4.Name = "label4";
      label4.Size = new Size(62, 13);
      label4.TabIndex = 6;
      label4.Text = "Sector Width";
      label4.Visible = false;
      // 
      // nudSectorWidth
      // 
      nudSectorWidth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      nudSectorWidth.Enabled = false;
      nudSectorWidth.Location = new Point(468, 579);
      nudSectorWidth.Name = "nudSectorWidth";
      nudSectorWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      nudSectorWidth.Properties.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
      nudSectorWidth.Properties.Mask.EditMask = "G2";
      nudSectorWidth.Properties.Mask.UseMaskAsDisplayFormat = true;
      nudSectorWidth.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
      nudSectorWidth.Size = new Size(56, 20);
      nudSectorWidth.TabIndex = 5;
      nudSectorWidth.Visible = false;
      // 
      // label5
      // 
      label5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      label5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      label5.Enabled = false;
      label5.Location = new Point(732, 616);
      label5.Name = "label5";
      label5.Size = new Size(37, 13);
      label5.TabIndex = 12;
      label5.Text = "OffsetY";
      label5.Visible = false;
      // 
      // nudOffsetY
      // 
      nudOffsetY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      nudOffsetY.Enabled = false;
      nudOffsetY.Location = new Point(672, 614);
      nudOffsetY.Name = "nudOffsetY";
      nudOffsetY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      nudOffsetY.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
      nudOffsetY.Properties.Mask.EditMask = "G2";
      nudOffsetY.Properties.Mask.UseMaskAsDisplayFormat = true;
      nudOffsetY.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
      nudOffsetY.Properties.MinValue = new decimal(new int[] { 1000, 0, 0, -2147483648 });
      nudOffsetY.Size = new Size(56, 20);
      nudOffsetY.TabIndex = 11;
      nudOffsetY.Visible = false;
      // 
      // label6
      // 
      label6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      label6.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      label6.Enabled = false;
      label6.Location = new Point(732, 582);
      label6.Name = "label6";
      label6.Size = new Size(40, 13);
      label6.TabIndex = 10;
      label6.Text = "Offset X";
      label6.Visible = false;
      // 
      // nudOffsetX
      // 
      nudOffsetX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      nudOffsetX.Enabled = false;
      nudOffsetX.Location = new Point(672, 579);
      nudOffsetX.Name = "nudOffsetX";
      nudOffsetX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      nudOffsetX.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
      nudOffsetX.Properties.Mask.EditMask = "G2";
      nudOffsetX.Properties.Mask.UseMaskAsDisplayFormat = true;
      nudOffsetX.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
      nudOffsetX.Properties.MinValue = new decimal(new int[] { 1000, 0, 0, -2147483648 });
      nudOffsetX.Size = new Size(56, 20);
      nudOffsetX.TabIndex = 9;
      nudOffsetX.Visible = false;
      // 
      // label7
      // 
      label7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      label7.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      label7.Enabled = false;
      label7.Location = new Point(940, 582);
      label7.Name = "label7";
      label7.Size = new Size(100, 13);
      label7.TabIndex = 14;
      label7.Text = "Percentage Viewable";
      label7.Visible = false;
      // 
      // nudPercetageViewable
      // 
      nudPercetageViewable.EditValue = new decimal(new int[] { 10, 0, 0, 0 });
      nudPercetageViewable.Enabled = false;
      nudPercetageViewable.Location = new Point(876, 579);
      nudPercetageViewable.Name = "nudPercetageViewable";
      nudPercetageViewable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      nudPercetageViewable.Properties.Increment = new decimal(new int[] { 5, 0, 0, 0 });
      nudPercetageViewable.Properties.Mask.EditMask = "G2";
      nudPercetageViewable.Properties.Mask.UseMaskAsDisplayFormat = true;
      nudPercetageViewable.Properties.MaxValue = new decimal(new int[] { 95, 0, 0, 0 });
      nudPercetageViewable.Properties.MinValue = new decimal(new int[] { 5, 0, 0, 0 });
      nudPercetageViewable.Size = new Size(56, 20);
      nudPercetageViewable.TabIndex = 13;
      nudPercetageViewable.Visible = false;
      // 
      // cbxAdjustSectorSize
      // 
      cbxAdjustSectorSize.EditValue = true;
      cbxAdjustSectorSize.Enabled = false;
      cbxAdjustSectorSize.Location = new Point(280, 657);
      cbxAdjustSectorSize.Name = "cbxAdjustSectorSize";
      cbxAdjustSectorSize.Properties.Caption = "Adjust Sector Size";
      cbxAdjustSectorSize.Size = new Size(160, 19);
      cbxAdjustSectorSize.TabIndex = 15;
      cbxAdjustSectorSize.Visible = false;
      // 
      // cbxUpdateScanPattern
      // 
      cbxUpdateScanPattern.EditValue = true;
      cbxUpdateScanPattern.Enabled = false;
      cbxUpdateScanPattern.Location = new Point(878, 614);
      cbxUpdateScanPattern.Name = "cbxUpdateScanPattern";
      cbxUpdateScanPattern.Properties.Caption = "Auto Update Scan Pattern";
      cbxUpdateScanPattern.Size = new Size(160, 19);
      cbxUpdateScanPattern.TabIndex = 16;
      cbxUpdateScanPattern.Visible = false;
      // 
      // btnOffsetUpperLeft
      // 
      btnOffsetUpperLeft.Enabled = false;
      btnOffsetUpperLeft.Location = new Point(672, 653);
      btnOffsetUpperLeft.Name = "btnOffsetUpperLeft";
      btnOffsetUpperLeft.Size = new Size(120, 25);
      btnOffsetUpperLeft.TabIndex = 17;
      btnOffsetUpperLeft.Text = "To Upper Left";
      btnOffsetUpperLeft.Visible = false;
      // 
      // cbxAdjustSizeInSectors
      // 
      cbxAdjustSizeInSectors.EditValue = true;
      cbxAdjustSizeInSectors.Enabled = false;
      cbxAdjustSizeInSectors.Location = new Point(468, 657);
      cbxAdjustSizeInSectors.Name = "cbxAdjustSizeInSectors";
      cbxAdjustSizeInSectors.Properties.Caption = "Adjust Sector Rows, Columns";
      cbxAdjustSizeInSectors.Size = new Size(178, 19);
      cbxAdjustSizeInSectors.TabIndex = 18;
      cbxAdjustSizeInSectors.Visible = false;
      // 
      // btnWrite
      // 
      btnWrite.Enabled = false;
      btnWrite.Location = new Point(1078, 653);
      btnWrite.Name = "btnWrite";
      btnWrite.Size = new Size(64, 25);
      btnWrite.TabIndex = 19;
      btnWrite.Text = "Write";
      btnWrite.Visible = false;
      btnWrite.Click += btnWrite_Click;
      // 
      // label9
      // 
      label9.Enabled = false;
      label9.Location = new Point(614, 548);
      label9.Name = "label9";
      label9.Size = new Size(95, 13);
      label9.TabIndex = 23;
      label9.Text = "Images per Sector :";
      label9.Visible = false;
      // 
      // cBoxMagnification
      // 
      cBoxMagnification.EditValue = "20X";
      cBoxMagnification.Enabled = false;
      cBoxMagnification.Location = new Point(786, 540);
      cBoxMagnification.Name = "cBoxMagnification";
      cBoxMagnification.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      cBoxMagnification.Size = new Size(121, 20);
      cBoxMagnification.TabIndex = 24;
      cBoxMagnification.Visible = false;
      // 
      // _imagesPerSwellCombo
      // 
      _imagesPerSwellCombo.EditValue = "20X";
      _imagesPerSwellCombo.Enabled = false;
      _imagesPerSwellCombo.Location = new Point(522, 540);
      _imagesPerSwellCombo.Name = "_imagesPerSwellCombo";
      _imagesPerSwellCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      _imagesPerSwellCombo.Size = new Size(121, 20);
      _imagesPerSwellCombo.TabIndex = 26;
      _imagesPerSwellCombo.Visible = false;
      // 
      // _imgSiteEngineCheck
      // 
      _imgSiteEngineCheck.Enabled = false;
      _imgSiteEngineCheck.Location = new Point(74, 541);
      _imgSiteEngineCheck.Name = "_imgSiteEngineCheck";
      _imgSiteEngineCheck.Properties.AutoWidth = true;
      _imgSiteEngineCheck.Properties.Caption = "UseImageSiteEngine";
      _imgSiteEngineCheck.Size = new Size(120, 19);
      _imgSiteEngineCheck.TabIndex = 27;
      _imgSiteEngineCheck.Visible = false;
      _imgSiteEngineCheck.CheckedChanged += _imgSiteEngineCheck_CheckedChanged;
      // 
      // _scnPatternsChk
      // 
      _scnPatternsChk.Enabled = false;
      _scnPatternsChk.Location = new Point(254, 542);
      _scnPatternsChk.Name = "_scnPatternsChk";
      _scnPatternsChk.Properties.AutoWidth = true;
      _scnPatternsChk.Properties.Caption = "Scan Pattern";
      _scnPatternsChk.Size = new Size(84, 19);
      _scnPatternsChk.TabIndex = 28;
      _scnPatternsChk.Visible = false;
      // 
      // _magControlPanel
      // 
      _magControlPanel.AutoScroll = true;
      _magControlPanel.Controls.Add(x20);
      _magControlPanel.Controls.Add(x10);
      _magControlPanel.Controls.Add(x04);
      _magControlPanel.Enabled = false;
      _magControlPanel.Location = new Point(751, 29);
      _magControlPanel.Name = "_magControlPanel";
      _magControlPanel.Size = new Size(604, 494);
      _magControlPanel.TabIndex = 29;
      // 
      // x20
      // 
      x20.BorderStyle = BorderStyle.Fixed3D;
      x20.Location = new Point(3, 3);
      x20.Name = "x20";
      x20.Selected = false;
      x20.Size = new Size(580, 157);
      x20.TabIndex = 0;
      // 
      // x10
      // 
      x10.BorderStyle = BorderStyle.Fixed3D;
      x10.Location = new Point(3, 166);
      x10.Name = "x10";
      x10.Selected = false;
      x10.Size = new Size(580, 157);
      x10.TabIndex = 1;
      // 
      // x04
      // 
      x04.BorderStyle = BorderStyle.Fixed3D;
      x04.Location = new Point(3, 329);
      x04.Name = "x04";
      x04.Selected = false;
      x04.Size = new Size(580, 157);
      x04.TabIndex = 2;
      // 
      // vesselTypeSectorControl
      // 
      vesselTypeSectorControl.ImagesPerSwell = 0;
      vesselTypeSectorControl.Location = new Point(8, 29);
      vesselTypeSectorControl.Name = "vesselTypeSectorControl";
      vesselTypeSectorControl.SelectedSectorColor = Color.White;
      vesselTypeSectorControl.SettingScanPattern = false;
      vesselTypeSectorControl.Size = new Size(737, 494);
      vesselTypeSectorControl.TabIndex = 0;
      vesselTypeSectorControl.TabStop = false;
      vesselTypeSectorControl.VesselTypeColor = Color.PapayaWhip;
      // 
      // _menuManager
      // 
      _menuManager.AllowCustomization = false;
      _menuManager.AllowQuickCustomization = false;
      _menuManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] { _mainMenuBar });
      _menuManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
        new DevExpress.XtraBars.BarManagerCategory("File", new Guid("91fa99fd-ed3b-4383-aaf7-b457746984f7")),
        new DevExpress.XtraBars.BarManagerCategory("Tools", new Guid("f76cbd15-d3c2-4bd5-8f0e-a936783046c4"))});
      _menuManager.DockControls.Add(barDockControlTop);
      _menuManager.DockControls.Add(barDockControlBottom);
      _menuManager.DockControls.Add(barDockControlLeft);
      _menuManager.DockControls.Add(barDockControlRight);
      _menuManager.Form = this;
      _menuManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        _fileBarSubItem,
        _openVesselBarButtonItem,
        _saveAsBarButtonItem,
        _toolsBarSubItem,
        _compressBarButtonItem,
        _importBarButtonItem,
        _orderTraysBarButtonItem,
        _orderVesselTypesBarButtonItem,
        _generateUploadBarButtonItem});
      _menuManager.MainMenu = _mainMenuBar;
      _menuManager.MaxItemId = 9;
      // 
      // _mainMenuBar
      // 
      _mainMenuBar.BarName = "Main Menu";
      _mainMenuBar.DockCol = 0;
      _mainMenuBar.DockRow = 0;
      _mainMenuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      _mainMenuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(_fileBarSubItem),
        new DevExpress.XtraBars.LinkPersistInfo(_toolsBarSubItem)});
      _mainMenuBar.OptionsBar.DrawDragBorder = false;
      _mainMenuBar.OptionsBar.MultiLine = true;
      _mainMenuBar.OptionsBar.UseWholeRow = true;
      _mainMenuBar.Text = "Main Menu";
      // 
      // _fileBarSubItem
      // 
      _fileBarSubItem.Caption = "File";
      _fileBarSubItem.CategoryGuid = new Guid("91fa99fd-ed3b-4383-aaf7-b457746984f7");
      _fileBarSubItem.Id = 0;
      _fileBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(_openVesselBarButtonItem),
        new DevExpress.XtraBars.LinkPersistInfo(_saveAsBarButtonItem)});
      _fileBarSubItem.Name = "_fileBarSubItem";
      // 
      // _openVesselBarButtonItem
      // 
      _openVesselBarButtonItem.Caption = "Open Vessel";
      _openVesselBarButtonItem.CategoryGuid = new Guid("91fa99fd-ed3b-4383-aaf7-b457746984f7");
      _openVesselBarButtonItem.Id = 1;
      _openVesselBarButtonItem.Name = "_openVesselBarButtonItem";
      _openVesselBarButtonItem.ItemClick += _openVesselBarButtonItem_ItemClick;
      // 
      // _saveAsBarButtonItem
      // 
      _saveAsBarButtonItem.Caption = "Save As";
      _saveAsBarButtonItem.CategoryGuid = new Guid("91fa99fd-ed3b-4383-aaf7-b457746984f7");
      _saveAsBarButtonItem.Id = 2;
      _saveAsBarButtonItem.Name = "_saveAsBarButtonItem";
      _saveAsBarButtonItem.ItemClick += _saveAsBarButtonItem_ItemClick;
      // 
      // _toolsBarSubItem
      // 
      _toolsBarSubItem.Caption = "Tools";
      _toolsBarSubItem.CategoryGuid = new Guid("f76cbd15-d3c2-4bd5-8f0e-a936783046c4");
      _toolsBarSubItem.Id = 3;
      _toolsBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(_compressBarButtonItem),
        new DevExpress.XtraBars.LinkPersistInfo(_importBarButtonItem),
        new DevExpress.XtraBars.LinkPersistInfo(_orderTraysBarButtonItem),
        new DevExpress.XtraBars.LinkPersistInfo(_orderVesselTypesBarButtonItem),
        new DevExpress.XtraBars.LinkPersistInfo(_generateUploadBarButtonItem)});
      _toolsBarSubItem.Name = "_toolsBarSubItem";
      // 
      // _compressBarButtonItem
      // 
      _compressBarButtonItem.Caption = "Compress to single vesselType File";
      _compressBarButtonItem.CategoryGuid = new Guid("f76cbd15-d3c2-4bd5-8f0e-a936783046c4");
      _compressBarButtonItem.Id = 4;
      _compressBarButtonItem.Name = "_compressBarButtonItem";
      _compressBarButtonItem.ItemClick += _compressBarButtonItem_ItemClick;
      // 
      // _importBarButtonItem
      // 
      _importBarButtonItem.Caption = "Import Default Scan Patterns";
      _importBarButtonItem.CategoryGuid = new Guid("f76cbd15-d3c2-4bd5-8f0e-a936783046c4");
      _importBarButtonItem.Id = 5;
      _importBarButtonItem.Name = "_importBarButtonItem";
      _importBarButtonItem.ItemClick += _importBarButtonItem_ItemClick;
      // 
      // _orderTraysBarButtonItem
      // 
      _orderTraysBarButtonItem.Caption = "Order Trays File";
      _orderTraysBarButtonItem.CategoryGuid = new Guid("f76cbd15-d3c2-4bd5-8f0e-a936783046c4");
      _orderTraysBarButtonItem.Id = 6;
      _orderTraysBarButtonItem.Name = "_orderTraysBarButtonItem";
      _orderTraysBarButtonItem.ItemClick += _orderTraysBarButtonItem_ItemClick;
      // 
      // _orderVesselTypesBarButtonItem
      // 
      _orderVesselTypesBarButtonItem.Caption = "Order Vessel Types File";
      _orderVesselTypesBarButtonItem.CategoryGuid = new Guid("f76cbd15-d3c2-4bd5-8f0e-a936783046c4");
      _orderVesselTypesBarButtonItem.Id = 7;
      _orderVesselTypesBarButtonItem.Name = "_orderVesselTypesBarButtonItem";
      _orderVesselTypesBarButtonItem.ItemClick += _orderVesselTypesBarButtonItem_ItemClick;
      // 
      // _generateUploadBarButtonItem
      // 
      _generateUploadBarButtonItem.Caption = "Generate Vesselware Upload";
      _generateUploadBarButtonItem.CategoryGuid = new Guid("f76cbd15-d3c2-4bd5-8f0e-a936783046c4");
      _generateUploadBarButtonItem.Id = 8;
      _generateUploadBarButtonItem.Name = "_generateUploadBarButtonItem";
      _generateUploadBarButtonItem.ItemClick += _generateUploadBarButtonItem_ItemClick;
      // 
      // barDockControlTop
      // 
      barDockControlTop.CausesValidation = false;
      barDockControlTop.Dock = DockStyle.Top;
      barDockControlTop.Location = new Point(0, 0);
      barDockControlTop.Size = new Size(1356, 22);
      // 
      // barDockControlBottom
      // 
      barDockControlBottom.CausesValidation = false;
      barDockControlBottom.Dock = DockStyle.Bottom;
      barDockControlBottom.Location = new Point(0, 533);
      barDockControlBottom.Size = new Size(1356, 0);
      // 
      // barDockControlLeft
      // 
      barDockControlLeft.CausesValidation = false;
      barDockControlLeft.Dock = DockStyle.Left;
      barDockControlLeft.Location = new Point(0, 22);
      barDockControlLeft.Size = new Size(0, 511);
      // 
      // barDockControlRight
      // 
      barDockControlRight.CausesValidation = false;
      barDockControlRight.Dock = DockStyle.Right;
      barDockControlRight.Location = new Point(1356, 22);
      barDockControlRight.Size = new Size(0, 511);
      // 
      // ValidSectorsForm
      // 
      ClientSize = new Size(1356, 533);
      Controls.Add(_magControlPanel);
      Controls.Add(_scnPatternsChk);
      Controls.Add(_imgSiteEngineCheck);
      Controls.Add(_imagesPerSwellCombo);
      Controls.Add(cBoxMagnification);
      Controls.Add(label9);
      Controls.Add(btnWrite);
      Controls.Add(cbxAdjustSizeInSectors);
      Controls.Add(btnOffsetUpperLeft);
      Controls.Add(cbxUpdateScanPattern);
      Controls.Add(cbxAdjustSectorSize);
      Controls.Add(label7);
      Controls.Add(nudPercetageViewable);
      Controls.Add(label5);
      Controls.Add(nudOffsetY);
      Controls.Add(label6);
      Controls.Add(nudOffsetX);
      Controls.Add(label3);
      Controls.Add(nudSectorHeight);
      Controls.Add(label4);
      Controls.Add(nudSectorWidth);
      Controls.Add(label2);
      Controls.Add(nudSectorRows);
      Controls.Add(label1);
      Controls.Add(nudSectorColumns);
      Controls.Add(vesselTypeSectorControl);
      Controls.Add(barDockControlLeft);
      Controls.Add(barDockControlRight);
      Controls.Add(barDockControlBottom);
      Controls.Add(barDockControlTop);
      Name = "ValidSectorsForm";
      Text = "Vessel Type Designer";
      ((System.ComponentModel.ISupportInitialize)(nudSectorColumns.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(nudSectorRows.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(nudSectorHeight.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(nudSectorWidth.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(nudOffsetY.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(nudOffsetX.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(nudPercetageViewable.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(cbxAdjustSectorSize.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(cbxUpdateScanPattern.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(cbxAdjustSizeInSectors.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(cBoxMagnification.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(_imagesPerSwellCombo.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(_imgSiteEngineCheck.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(_scnPatternsChk.Properties)).EndInit();
      _magControlPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(vesselTypeSectorControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(_menuManager)).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Matches 20x, then 10x. Any other code, including codes that match neither, returns the 4x
    /// control.
    /// </summary>
    private SectorMagnificationControl GetControlByMag(ObjectiveMagnificationCode code)
    {
      if (x20.MagCode == code)
      {
        return x20;
      }
      if (x10.MagCode == code)
      {
        return x10;
      }
      return x04;
    }

    /// <summary>
    /// The source control's vessel becomes the vessel at the target magnification in _wrapper. The
    /// target control is then reloaded so it shows the copy. Copying 4x onto 10x, for example,
    /// replaces the 10x scan pattern and valid sectors.
    /// </summary>
    private void x04_CopyTo(ObjectiveMagnificationCode obj)
    {
      _wrapper.SetVesselAtMagnification(obj.ToObjectiveMagnification(), x04.VesselWrapper);
      var ctrl = GetControlByMag(obj);
      ctrl.LoadContext(x04.VesselWrapper, obj);
    }

    private void x10_CopyTo(ObjectiveMagnificationCode obj)
    {
      _wrapper.SetVesselAtMagnification(obj.ToObjectiveMagnification(), x10.VesselWrapper);
      var ctrl = GetControlByMag(obj);
      ctrl.LoadContext(x10.VesselWrapper, obj);
    }

    private void x20_CopyTo(ObjectiveMagnificationCode obj)
    {
      _wrapper.SetVesselAtMagnification(obj.ToObjectiveMagnification(), x20.VesselWrapper);
      var ctrl = GetControlByMag(obj);
      ctrl.LoadContext(x20.VesselWrapper, obj);
    }

    /// <summary>
    /// With the engine on, the densities come from _imageRules, so UpdateImageRules must have run
    /// for the current selection. With it off, the list is always 1, 4 and 9.
    /// </summary>
    private List<int> GetImagesPerSwell()
    {
      if (_useImageSiteEngine)
      {
        return _imageRules.ValidImagesDensities.ToList();
      }
      return new List<int> {1, 4, 9};
    }

    /// <summary>
    /// The order matters. Context is removed from all three controls so only one owns the grid. The
    /// vessel type and magnification are set before UpdateImageRules reads them. The rules are
    /// rebuilt before the image size, sites and densities are taken from them.
    /// </summary>
    private void x04_UserClicked()
    {
      RemoveAllSectorContext();
      x04.LoadContext(_wrapper.X04Wrapper, ObjectiveMagnificationCode.x04);
      _selectedVesselTypeByMag = x04.VesselType;
      _selectedMag = new ObjectiveMagnification(ObjectiveMagnificationCode.x04);
      UpdateImageRules();
      x04.GiveSectorContextTo(vesselTypeSectorControl, GetImageSizeMM(), GetImageSites(), GetImagesPerSwell());
    }

    private void x10_UserClicked()
    {
      RemoveAllSectorContext();
      x10.LoadContext(_wrapper.X10Wrapper, ObjectiveMagnificationCode.x10);
      _selectedVesselTypeByMag = x10.VesselType;
      _selectedMag = new ObjectiveMagnification(ObjectiveMagnificationCode.x10);
      UpdateImageRules();
      x10.GiveSectorContextTo(vesselTypeSectorControl, GetImageSizeMM(), GetImageSites(), GetImagesPerSwell());
    }

    private void x20_UserClicked()
    {
      RemoveAllSectorContext();
      x20.LoadContext(_wrapper.X20Wrapper, ObjectiveMagnificationCode.x20);
      _selectedVesselTypeByMag = x20.VesselType;
      _selectedMag = new ObjectiveMagnification(ObjectiveMagnificationCode.x20);
      UpdateImageRules();
      x20.GiveSectorContextTo(vesselTypeSectorControl, GetImageSizeMM(), GetImageSites(), GetImagesPerSwell());
    }

    private void RemoveAllSectorContext()
    {
      x20.RemoveSectorContext();
      x10.RemoveSectorContext();
      x04.RemoveSectorContext();
    }

    private void _scnPatternsChk_CheckedChanged(object sender, EventArgs e)
    {
      vesselTypeSectorControl.SettingScanPattern = _scnPatternsChk.Checked;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Entry point after a vessel is loaded. All three controls are filled and 20x is selected by
    /// default. The panel is enabled last, so clicks and copies can only reach a form whose
    /// _wrapper is set.
    /// </summary>
    public void LoadContext(VesselTypeXmlWrapper wrapper)
    {
      _wrapper = wrapper;
      _selectedMag = new ObjectiveMagnification(ObjectiveMagnificationCode.x20);

      x20.LoadContext(_wrapper.X20Wrapper, ObjectiveMagnificationCode.x20);
      x10.LoadContext(_wrapper.X10Wrapper, ObjectiveMagnificationCode.x10);
      x04.LoadContext(_wrapper.X04Wrapper, ObjectiveMagnificationCode.x04);

      _selectedVesselTypeByMag = x20.VesselType;
      UpdateImageRules();
      x20.GiveSectorContextTo(vesselTypeSectorControl, GetImageSizeMM(), GetImageSites(), GetImagesPerSwell());

      _magControlPanel.Enabled = true;
    }

    #endregion

    /// <summary>
    /// Builds the template path from the application's startup folder plus a relative file name
    /// from the settings, then reads every objective it lists.
    /// </summary>
    private Objective[] LoadObjectives()
    {
      var current = new DirectoryInfo(
        Application.StartupPath).FullName;

      var sdfFile = new FileInfo(Path.Combine(
        current,
        Solletra.IncuCyte.Win.Properties.Settings.Default.
        ProcDefExportTemplateSdfRelativeFileName));

      ProcDefExportTemplateObjectivesLoader loader = new ProcDefExportTemplateObjectivesLoader(sdfFile);

      return loader.LoadObjectives().ToArray();
    }

    private ScheduleImageRules _imageRules;

    /// <summary>
    /// A null magnification gives null. A magnification with no matching objective throws
    /// UnexpectedCaseException carrying its type code, so an objective missing from the template
    /// stops selection of that magnification.
    /// </summary>
    private Objective GetObjective(ObjectiveMagnification mag)
    {
      if (mag == null)
      {
        return null;
      }
      if (_Objectives == null)
      {
        _Objectives = LoadObjectives();
      }
      var found =
        _Objectives.Where(o => o.Magnification.Equals(mag)).FirstOrDefault();
      if (found == null)
      {
        throw new UnexpectedCaseException(mag.TypeCode);
      }
      return found;
    }

    /// <summary>
    /// Rebuilds the rules from the selected vessel type with Phase acquisition, plus optics that
    /// pair the selected objective with a cube built here. Both _selectedVesselTypeByMag and
    /// _selectedMag must already be set.
    /// </summary>
    private void UpdateImageRules()
    {
      var imageSpec = new ManualScheduleImageRulesConfig(
        VesselType.Create(_selectedVesselTypeByMag), AcquisitionTypeCode.Phase, false);
      var optics = new OpticsConfig(GetObjective(_selectedMag),
        new Cube(0, null, "VesselTypeDesignerFakeCube"));
      _imageRules = new ScheduleImageRules(imageSpec, optics);
    }

    /// <summary>
    /// The selected combo item is unboxed as the density. With 4 selected, for example, this asks
    /// the rules for the sites of 4 images per sector.
    /// </summary>
    private IEnumerable<PointF> GetImageSites()
    {
      int size = (int)_imagesPerSwellCombo.SelectedItem;
      return _imageRules.GetImageSites(size);
    }

    /// <summary>
    /// The rules give the image size in millimetres, oriented for drawing on the sector grid.
    /// </summary>
    private SizeF GetImageSizeMM()
    {
      return _imageRules.OrientForDrawing(_imageRules.ImageSize.Size_mm);
    }

    private IEnumerable<int> ValidImagesPerSwell()
    {
      return _imageRules.ValidImagesDensities;
    }

    /// <summary>
    /// Opening and closing the writer creates the file, or empties it if it exists. The result is
    /// true on success and false on any exception.
    /// </summary>
    private bool WriteScanPattern(string path)
    {
      try
      {
        var sw = new StreamWriter(path, append: false);
        sw.Close();
        return true;
      }
      catch
      {
      }
      return false;
    }

    /// <summary>
    /// The path is the chosen folder plus a fixed file name, joined with a backslash. The return
    /// value of WriteScanPattern is not read before the message is shown.
    /// </summary>
    private void btnWrite_Click(object sender, EventArgs e)
    {
      if (_mute.IsMuted)
      {
        return;
      }
      if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
      {
        WriteScanPattern(folderBrowserDialog.SelectedPath + @"\validSectorsOut.txt");
        ServiceContainer.Default.GetRequiredService<IGeneralMessageService>().ShowGenericMessage(this,
          "Write Completed", "");
      }
    }

    /// <summary>
    /// The file is parsed into an XElement, the wrapper is filled from it, and the form is then
    /// reloaded. Only DefaultExt is set, so the dialog accepts files of any extension.
    /// </summary>
    private void _openVesselBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      OpenFileDialog dList = new OpenFileDialog();
      dList.DefaultExt = ".xml";

      if (dList.ShowDialog() == DialogResult.OK)
      {
        var wrapper = new VesselTypeXmlWrapper();
        XElement elem = wrapper.LoadContext(dList.FileName);
        wrapper.FromXElement(elem);
        LoadContext(wrapper);
      }
    }

    private bool _useImageSiteEngine;

    private void _imgSiteEngineCheck_CheckedChanged(object sender, EventArgs e)
    {
      _useImageSiteEngine = _imgSiteEngineCheck.Checked;
    }

    private ObjectiveMagnification _selectedMag;

    /// <summary>
    /// Validation runs before the save dialog opens and can delete sectors from the loaded vessel.
    /// Those deletions stay in memory even if the dialog is cancelled.
    /// </summary>
    private void _saveAsBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ValidateVesselType() == true)
      {
        var dialog = new SaveFileDialog();
        if (dialog.ShowDialog() == DialogResult.OK)
        {
          Save(dialog.FileName);
        }
      }
    }

    /// <summary>
    /// Checked in the order 4x, 10x, 20x, and the checks short-circuit. If the user declines at
    /// 10x, 20x is never checked, but deletions already accepted at 4x remain.
    /// </summary>
    private bool ValidateVesselType()
    {
      return
        ValidateMagnification(_wrapper.X04Wrapper) &&
        ValidateMagnification(_wrapper.X10Wrapper) &&
        ValidateMagnification(_wrapper.X20Wrapper);
    }

    /// <summary>
    /// Asks once for each scan pattern entry missing from the valid sectors. Declining any prompt
    /// returns false before anything is removed. For example, with pattern A1 B2 C3 and valid A1
    /// C3, one prompt for B2 is shown; answering yes removes B2 and returns true.
    /// </summary>
    private bool ValidateMagnification(VesselStateScanPatternValidSwellsWrapper mag)
    {
      var removeList = new List<SwellState>();
      foreach (var swell in mag.ScanPattern)
      {
        if (!mag.ValidSwells.Contains(swell))
        {
          var msgHandler = ServiceContainer.Default.GetRequiredService<IGeneralMessageService>();
          if (msgHandler.AreYouSure(this, "Scan Pattern Contains Sector " + swell +
                                          " which is not a valid sector. You must delete it to save. Delete?", "Invalid Sector in Scan Pattern"))
            removeList.Add(swell);
          else
            return false;
        }
      }
      //to iterate and remove must be outside the ilst
      removeList.ForEach(x => mag.ScanPattern.Remove(x));
      return true;
    }

    private void Save(string filePath)
    {
      _wrapper.SaveFile(filePath);
    }

    /// <summary>
    /// Reads every .xml file in the chosen folder, with the extension matched case-insensitively.
    /// Files that fail to parse are traced and skipped.
    /// </summary>
    private void _compressBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      var dialog = new FolderBrowserDialog();
      var wrapperList = new List<VesselTypeXmlWrapper>();
      var selected = new List<VesselTypeXmlWrapper>();
      var elem = new XElement("vesselTypes");

      if (dialog.ShowDialog() == DialogResult.OK)
      {
        foreach (var file in Directory.GetFiles(dialog.SelectedPath))
        {
          if (file.EndsWith(".xml", StringComparison.CurrentCultureIgnoreCase))
          {
            var wrapper = new VesselTypeXmlWrapper();
            try
            {
              var xElem = wrapper.LoadContext(file);
              wrapper.FromXElement(xElem);
              wrapperList.Add(wrapper);
            }
            catch (Exception e1)
            {
              SnTrace.WriteLine(e1);
            }
          }
        }

        // Sorted by the ID of each file's 20x vessel type. The cast throws if that vessel type is
        // not an ImpliedTypeVesselTypeState.
        selected = wrapperList.OrderBy(w => ((ImpliedTypeVesselTypeState)w.X20Wrapper.VesselType).ID).ToList();

        selected.ForEach(w => elem.Add(w.ToXElement()));

        // All sorted vessels go under one vesselTypes root, written as VesselTypes.xml into the
        // same folder. An existing file with that name is overwritten.
        elem.Save(dialog.SelectedPath + @"\VesselTypes.xml");
      }
    }

    /// <summary>
    /// Only a file whose name ends with VesselWare.xml is processed. Every vesselType child must
    /// have an integer VesselTypeID attribute, or Int32.Parse throws and the file is left
    /// unchanged.
    /// </summary>
    private void OrderVesselWareFile()
    {
      using (var dialog = new OpenFileDialog())
      {
        if (dialog.ShowDialog() == DialogResult.OK &&
            dialog.FileName.EndsWith("VesselWare.xml", StringComparison.CurrentCultureIgnoreCase))
        {
          var xElem = XElement.Load(dialog.FileName);
          var ordered =
            xElem.Elements("vesselType")
              .OrderBy(x => Int32.Parse(x.Attribute("VesselTypeID").Value))
              .ToList();
          // XElement.RemoveAll clears the root's attributes and all its children. Only the sorted
          // vesselType elements are written back, and the file is overwritten in place.
          xElem.RemoveAll();
          xElem.Add(ordered);
          xElem.Save(dialog.FileName);
        }
      }
    }

    /// <summary>
    /// Same sort and rewrite as OrderVesselWareFile, applied to a file whose name ends with
    /// VesselTypes.xml.
    /// </summary>
    private void OrderVesselTypesFile()
    {
      using (var dialog = new OpenFileDialog())
      {
        if (dialog.ShowDialog() == DialogResult.OK &&
            dialog.FileName.EndsWith("VesselTypes.xml", StringComparison.CurrentCultureIgnoreCase))
        {
          var xElem = XElement.Load(dialog.FileName);
          var ordered =
            xElem.Elements("vesselType")
              .OrderBy(x => Int32.Parse(x.Attribute("VesselTypeID").Value))
              .ToList();
          xElem.RemoveAll();
          xElem.Add(ordered);
          xElem.Save(dialog.FileName);
        }
      }
    }

    /// <summary>
    /// Trays are sorted by name with CompareTrayByName. Within each tray, every cutout's vessel
    /// type ID list is sorted too, and the file is then overwritten with only the tray elements.
    /// </summary>
    private void OrderTraysFile()
    {
      using (var dialog = new OpenFileDialog())
      {
        if (dialog.ShowDialog() == DialogResult.OK)
        {
          if (dialog.FileName.EndsWith("Trays.xml", StringComparison.CurrentCultureIgnoreCase))
          {
            var xElem = XElement.Load(dialog.FileName);
            var ordered =
              xElem.Elements("tray")
                .OrderBy(x => x.Element("name").Value, new CompareTrayByName())
                  .ToList();
            // Every tray must contain a cutouts element; a tray without one makes Elements run on
            // null and throw.
            ordered.ForEach(c =>
              {
                OrderCutouts(c.Element("cutouts"));
              });
            xElem.RemoveAll();
            xElem.Add(ordered);
            xElem.Save(dialog.FileName);
          }
        }
      }
    }

    /// <summary>
    /// Each cutout must have a validVesselTypeIDs element. All of its children are removed, and
    /// only the sorted validVesselTypeID entries are added back.
    /// </summary>
    private void OrderCutouts(XElement cutoutsElem)
    {
      var cutoutElems = cutoutsElem.Elements("cutout").ToList();
      foreach (XElement item in cutoutElems)
      {
        var ordered = OrderCutout(item.Element("validVesselTypeIDs"));
        item.Element("validVesselTypeIDs").Elements().Remove();
        item.Element("validVesselTypeIDs").Add(ordered);
      }
    }

    /// <summary>
    /// The sort key is the integer before the first space. For example, "12 Flat Bottom" sorts as
    /// 12, so it comes after "9 ...". An entry with no space gives IndexOf -1, and Substring
    /// throws.
    /// </summary>
    private IEnumerable<XElement> OrderCutout(XElement vesselTypesElem)
    {
      var vesselTypeElems = vesselTypesElem.Elements("validVesselTypeID").ToList();
      return vesselTypeElems.OrderBy(i => Int32.Parse(i.Value.Substring(0,i.Value.IndexOf(' '))), new CompareVesselID()).ToList();
    }
    public class CompareTrayByName : IComparer<string>
    {
      /// <summary>
      /// Compared with ordinal IndexOf semantics only at position 0, so the prefix must be exactly
      /// this text, including its trailing space and case.
      /// </summary>
      const string TRAY = "Tray ";
      public CompareTrayByName()
      {

      }
      public Int32 Compare(string x, String y)
      {
        // Numeric ordering applies only when both names start with "Tray ", so "Tray 2" sorts
        // before "Tray 10" (2 < 10), where a plain string compare would put "Tray 10" first. If
        // either name lacks the prefix, or a prefixed name's remainder is not an integer, a culture
        // string compare is used instead.
        Int32 xTrayStr, yTrayStr;
        if (x.IndexOf(TRAY) == 0 && y.IndexOf(TRAY) == 0
          && Int32.TryParse(x.Substring(TRAY.Length), out xTrayStr) && Int32.TryParse(y.Substring(TRAY.Length), out yTrayStr))
        {
          return xTrayStr.CompareTo(yTrayStr);
        }
        return x.CompareTo(y);
      }
    }

    /// <summary>
    /// Plain ascending integer order, the same result the default comparer would give.
    /// </summary>
    public class CompareVesselID : IComparer<Int32>
    {
      public CompareVesselID()
      { }

      public Int32 Compare(Int32 a, Int32 b)
      {
        return a.CompareTo(b);
      }
    }

    private void _orderTraysBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      OrderTraysFile();
    }

    /// <summary>
    /// Splits the file on the marker text, and each section into non-blank CRLF lines. Sections
    /// with one line or fewer, such as any text before the first marker, are skipped. Any other
    /// section must have at least five lines, or lines[4] throws.
    /// </summary>
    private void _importBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      var dialog = new OpenFileDialog();
      var token = "Sample Pattern";
      var splitToken = "\r\n";

      if (dialog.ShowDialog() == DialogResult.OK)
      {
        var fs = new StreamReader(dialog.FileName).ReadToEnd();
        var split = fs.Split(new string[] { token }, StringSplitOptions.None);
        var dir = Path.GetDirectoryName(dialog.FileName);
        foreach (var section in split)
        {
          var lines = section.Split(new string[] { splitToken }, StringSplitOptions.RemoveEmptyEntries);
          if (lines.Count() > 1)
          {
            var vessel = int.Parse(lines[0]);
            var scanPattern = lines[4];
            var images = lines[3];
            var xmlPath = dir + Path.DirectorySeparatorChar + vessel + ".xml";
            // IDs with no matching XML file are skipped silently. A matching file gets the same
            // pattern and density at all three magnifications and is saved in place.
            if (File.Exists(xmlPath))
            {
              var wrapper = new VesselTypeXmlWrapper();
              wrapper.FromXElement(wrapper.LoadContext(xmlPath));
              InsertScanPatternIntoVesselType(wrapper.X04Wrapper, scanPattern);
              InsertScanPatternIntoVesselType(wrapper.X10Wrapper, scanPattern);
              InsertScanPatternIntoVesselType(wrapper.X20Wrapper, scanPattern);
              wrapper.X04Wrapper.ScanPatternImagesPerSwell = int.Parse(images);
              wrapper.X10Wrapper.ScanPatternImagesPerSwell = int.Parse(images);
              wrapper.X20Wrapper.ScanPatternImagesPerSwell = int.Parse(images);
              wrapper.SaveFile(xmlPath);
            }
          }
        }
      }
    }

    /// <summary>
    /// Splits on single spaces, so double spaces give empty tokens that also go through
    /// Swell.Parse. Tokens that fail to parse are traced and dropped. The parsed list replaces the
    /// whole existing pattern.
    /// </summary>
    private void InsertScanPatternIntoVesselType(VesselStateScanPatternValidSwellsWrapper wrapper, String sp)
    {
      sp = sp.Trim();
      var tokenized = sp.Split(' ');
      var swells = new List<SwellState>();
      foreach (var swell in tokenized)
      {
        try
        {
          swells.Add(new SwellState(Swell.Parse(swell)));
        }
        catch (Exception ex)
        {
          SnTrace.WriteLine(ex);
        }
      }
      wrapper.ScanPattern = swells;
    }

    private void _orderVesselTypesBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      OrderVesselTypesFile();
    }

    /// <summary>
    /// The information message is shown before generation starts. The generator then works in the
    /// chosen folder, which the dialog text says must hold the vesselware XML file.
    /// </summary>
    private void _generateUploadBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      using (var folderBrowserDialog = new FolderBrowserDialog())
      {
        folderBrowserDialog.Description = "Select Sql generation working folder (includes vesselware xml file)";
        if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
        {
          ServiceContainer.Default.GetRequiredService<ISoftwareMessageService>().VesselwareUpdateCreationInfo(this);
          var generator = new VesselWareSqlGenerator();
          generator.GenerateSql(folderBrowserDialog.SelectedPath);
        }
      }
    }
  }
}
