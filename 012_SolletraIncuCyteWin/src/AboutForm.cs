using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraRichEdit;
using Solletra.Globalization;
using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Forms;
using Solletra.OSes;
using Solletra.Win;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win
{
    public class AboutForm : IcFormBase
    {
        /// <summary>
        /// Owns the components created with it, such as the image list, so Dispose can release them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox _pbxIncuCyte;
        private System.Windows.Forms.ImageList _imageListSolletra;
        private DevExpress.XtraRichEdit.RichEditControl _rtxControllerDetails;
        private Solletra.Win.Controls.SnSimpleButton _btnCopyToClipboard;
        private System.Windows.Forms.LinkLabel _lblEuropeEmail;
        private System.Windows.Forms.LinkLabel _lblAmericaEmail;
        private System.Windows.Forms.LinkLabel _lblSolletraWebPage;
        private System.Windows.Forms.LinkLabel _lblAsiaEmail;
        private DevExpress.XtraRichEdit.RichEditControl _rtxGuiDetails;
        private DevExpress.XtraRichEdit.RichEditControl _rtxArchiveDetails;
        private Solletra.IncuCyte.Win.Controls.SnGroupBox _versionDetailsGroupBox;
        private DevExpress.XtraLayout.LayoutControl _versionDetailsLayoutControl;
        private DevExpress.XtraEditors.LabelControl _lblGuiVersionData;
        private DevExpress.XtraEditors.LabelControl _lblCopyright;
        private DevExpress.XtraEditors.LabelControl _lblControllerVersionData;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem _guiVersionLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _controllerVersionLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _copyrightLayoutControlItem;
        private Solletra.Win.Controls.SnSelectableUltraFlatButton _controllerSimpleButton;
        private Solletra.Win.Controls.SnSelectableUltraFlatButton _archiveSimpleButton;
        private Solletra.Win.Controls.SnSelectableUltraFlatButton _guiSimpleButton;
        private System.Windows.Forms.FlowLayoutPanel _tabFlowLayoutPanel;
        private Solletra.Win.Controls.SnSelectableUltraFlatButton _licenseSimpleButton;
        private Solletra.Win.Controls.SnSelectableUltraFlatButton _supportSimpleButton;
        private DevExpress.XtraEditors.PanelControl _supportPanel;
        private DevExpress.XtraLayout.LayoutControl _supportLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _supportLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _solletraWebLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _americaLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _europeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _asiaLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControl _tabLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _tabLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _tabHeaderLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _controllerContentLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _guiContentLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _archiveContentLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _supportContentLayoutControlItem;
        private Solletra.Win.Externals.LicenseInfoControl _licenseInfoContent;
        private DevExpress.XtraLayout.LayoutControlItem _licenseInfoContentLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControl _rootLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _rootLogoLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _rootVersionLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _rootTabLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _rootCopyLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl _asiaPhoneLabel;
        private DevExpress.XtraEditors.LabelControl _europePhoneLabel;
        private DevExpress.XtraEditors.LabelControl _americaPhoneLabel;
        private DevExpress.XtraLayout.LayoutControlItem _americaPhoneLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _europePhoneLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _asiaPhoneLayoutControlItem;
        /// <summary>
        /// Holds the session's identifier for the copy headers; it stays null when no session is
        /// given, and the headers then print "unknown".
        /// </summary>
        private string _sessionIdentifier;

        /// <summary>
        /// Releases the component container only on an explicit dispose, then lets the base form
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds nested DevExpress table layouts. The root uses three columns of 50%, 195 px and
        /// 50%, so the logo and copy button sit centred in the fixed middle column. Its four rows
        /// are 60 px, 150 px, the remaining height and 32 px. The tab layout puts the 40 px button
        /// strip over a single content row that holds all five content items. The support group has
        /// ten 32 px rows and fills seven of them, leaving rows 1, 4 and 7 as spacers.
        /// </summary>
        protected override void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition6 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition7 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition8 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition9 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition10 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition11 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition12 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition13 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition14 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition15 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition4 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition5 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition6 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition16 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition17 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition18 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition19 = new DevExpress.XtraLayout.RowDefinition();
            _pbxIncuCyte = new System.Windows.Forms.PictureBox();
            _imageListSolletra = new System.Windows.Forms.ImageList(components);
            _btnCopyToClipboard = new Solletra.Win.Controls.SnSimpleButton();
            _rootLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            _versionDetailsGroupBox = new Solletra.IncuCyte.Win.Controls.SnGroupBox();
            _versionDetailsLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            _lblGuiVersionData = new DevExpress.XtraEditors.LabelControl();
            _lblCopyright = new DevExpress.XtraEditors.LabelControl();
            _lblControllerVersionData = new DevExpress.XtraEditors.LabelControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            _guiVersionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _controllerVersionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _copyrightLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _tabLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            _supportPanel = new DevExpress.XtraEditors.PanelControl();
            _supportLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            _asiaPhoneLabel = new DevExpress.XtraEditors.LabelControl();
            _europePhoneLabel = new DevExpress.XtraEditors.LabelControl();
            _americaPhoneLabel = new DevExpress.XtraEditors.LabelControl();
            _lblEuropeEmail = new System.Windows.Forms.LinkLabel();
            _lblAsiaEmail = new System.Windows.Forms.LinkLabel();
            _lblSolletraWebPage = new System.Windows.Forms.LinkLabel();
            _lblAmericaEmail = new System.Windows.Forms.LinkLabel();
            _supportLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            _solletraWebLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _americaLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _europeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _asiaLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _americaPhoneLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _europePhoneLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _asiaPhoneLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _licenseInfoContent = new Solletra.Win.Externals.LicenseInfoControl();
            _rtxArchiveDetails = new DevExpress.XtraRichEdit.RichEditControl();
            _rtxGuiDetails = new DevExpress.XtraRichEdit.RichEditControl();
            _rtxControllerDetails = new DevExpress.XtraRichEdit.RichEditControl();
            _tabFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            _archiveSimpleButton = new Solletra.Win.Controls.SnSelectableUltraFlatButton();
            _controllerSimpleButton = new Solletra.Win.Controls.SnSelectableUltraFlatButton();
            _guiSimpleButton = new Solletra.Win.Controls.SnSelectableUltraFlatButton();
            _licenseSimpleButton = new Solletra.Win.Controls.SnSelectableUltraFlatButton();
            _supportSimpleButton = new Solletra.Win.Controls.SnSelectableUltraFlatButton();
            _tabLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            _tabHeaderLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _controllerContentLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _guiContentLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _archiveContentLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _supportContentLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _licenseInfoContentLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            _rootLogoLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _rootVersionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _rootTabLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _rootCopyLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(_pbxIncuCyte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControl)).BeginInit();
            _rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_versionDetailsGroupBox)).BeginInit();
            _versionDetailsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_versionDetailsLayoutControl)).BeginInit();
            _versionDetailsLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_guiVersionLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_controllerVersionLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_copyrightLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_tabLayoutControl)).BeginInit();
            _tabLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_supportPanel)).BeginInit();
            _supportPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_supportLayoutControl)).BeginInit();
            _supportLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_supportLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_solletraWebLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_americaLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_europeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_asiaLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_americaPhoneLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_europePhoneLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_asiaPhoneLayoutControlItem)).BeginInit();
            _tabFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_tabLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_tabHeaderLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_controllerContentLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_guiContentLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_archiveContentLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_supportContentLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_licenseInfoContentLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLogoLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_rootVersionLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_rootTabLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_rootCopyLayoutControlItem)).BeginInit();
            SuspendLayout();
            //
            // _pbxIncuCyte
            //
            _pbxIncuCyte.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            _pbxIncuCyte.Image = global::Solletra.IncuCyte.Win.Properties.Resources.IncuCyteTextMark_Dark187x53;
            _pbxIncuCyte.Location = new System.Drawing.Point(185, 7);
            _pbxIncuCyte.Name = "_pbxIncuCyte";
            _pbxIncuCyte.Size = new System.Drawing.Size(191, 56);
            _pbxIncuCyte.TabIndex = 20;
            _pbxIncuCyte.TabStop = false;
            //
            // _imageListSolletra
            //
            _imageListSolletra.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("_imageListSolletra.ImageStream");
            _imageListSolletra.TransparentColor = System.Drawing.Color.White;
            _imageListSolletra.Images.SetKeyName(0, "");
            //
            // _btnCopyToClipboard
            //
            _btnCopyToClipboard.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            _btnCopyToClipboard.Location = new System.Drawing.Point(183, 829);
            _btnCopyToClipboard.Name = "_btnCopyToClipboard";
            _btnCopyToClipboard.Size = new System.Drawing.Size(195, 22);
            _btnCopyToClipboard.StyleController = _rootLayoutControl;
            _btnCopyToClipboard.TabIndex = 7;
            _btnCopyToClipboard.Text = "Copy Details to Clip&board";
            _btnCopyToClipboard.Click += new System.EventHandler(_btnCopyToClipboard_Click);
            //
            // _rootLayoutControl
            //
            _rootLayoutControl.Controls.Add(_btnCopyToClipboard);
            _rootLayoutControl.Controls.Add(_versionDetailsGroupBox);
            _rootLayoutControl.Controls.Add(_tabLayoutControl);
            _rootLayoutControl.Controls.Add(_pbxIncuCyte);
            _rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            _rootLayoutControl.Location = new System.Drawing.Point(0, 0);
            _rootLayoutControl.Margin = new System.Windows.Forms.Padding(8);
            _rootLayoutControl.Name = "_rootLayoutControl";
            _rootLayoutControl.Padding = new System.Windows.Forms.Padding(5);
            _rootLayoutControl.Root = _rootLayoutControlGroup;
            _rootLayoutControl.Size = new System.Drawing.Size(562, 861);
            _rootLayoutControl.TabIndex = 36;
            _rootLayoutControl.Text = "layoutControl1";
            //
            // _versionDetailsGroupBox
            //
            _versionDetailsGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            _versionDetailsGroupBox.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(60, 66, 69);
            _versionDetailsGroupBox.AppearanceCaption.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _versionDetailsGroupBox.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            _versionDetailsGroupBox.AppearanceCaption.Options.UseBackColor = true;
            _versionDetailsGroupBox.AppearanceCaption.Options.UseFont = true;
            _versionDetailsGroupBox.AppearanceCaption.Options.UseForeColor = true;
            _versionDetailsGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            _versionDetailsGroupBox.Controls.Add(_versionDetailsLayoutControl);
            _versionDetailsGroupBox.HeaderHeight = 32;
            _versionDetailsGroupBox.Location = new System.Drawing.Point(6, 66);
            _versionDetailsGroupBox.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            _versionDetailsGroupBox.LookAndFeel.UseDefaultLookAndFeel = false;
            _versionDetailsGroupBox.Margin = new System.Windows.Forms.Padding(0);
            _versionDetailsGroupBox.Name = "_versionDetailsGroupBox";
            _versionDetailsGroupBox.Padding = new System.Windows.Forms.Padding(2);
            _versionDetailsGroupBox.Size = new System.Drawing.Size(550, 148);
            _versionDetailsGroupBox.TabIndex = 21;
            _versionDetailsGroupBox.Text = "Version Details";
            _versionDetailsGroupBox.UseDisabledStatePainter = false;
            //
            // _versionDetailsLayoutControl
            //
            _versionDetailsLayoutControl.Controls.Add(_lblGuiVersionData);
            _versionDetailsLayoutControl.Controls.Add(_lblCopyright);
            _versionDetailsLayoutControl.Controls.Add(_lblControllerVersionData);
            _versionDetailsLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            _versionDetailsLayoutControl.Location = new System.Drawing.Point(4, 41);
            _versionDetailsLayoutControl.Name = "_versionDetailsLayoutControl";
            _versionDetailsLayoutControl.Root = layoutControlGroup1;
            _versionDetailsLayoutControl.Size = new System.Drawing.Size(542, 103);
            _versionDetailsLayoutControl.TabIndex = 20;
            _versionDetailsLayoutControl.Text = "layoutControl1";
            //
            // _lblGuiVersionData
            //
            _lblGuiVersionData.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _lblGuiVersionData.Location = new System.Drawing.Point(130, 5);
            _lblGuiVersionData.Name = "_lblGuiVersionData";
            _lblGuiVersionData.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            _lblGuiVersionData.Size = new System.Drawing.Size(87, 16);
            _lblGuiVersionData.StyleController = _versionDetailsLayoutControl;
            _lblGuiVersionData.TabIndex = 7;
            _lblGuiVersionData.Text = "[set in code]";
            _lblGuiVersionData.UseMnemonic = false;
            //
            // _lblCopyright
            //
            _lblCopyright.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _lblCopyright.Location = new System.Drawing.Point(130, 69);
            _lblCopyright.Name = "_lblCopyright";
            _lblCopyright.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            _lblCopyright.Size = new System.Drawing.Size(91, 16);
            _lblCopyright.StyleController = _versionDetailsLayoutControl;
            _lblCopyright.TabIndex = 5;
            _lblCopyright.Text = "[set by code]";
            //
            // _lblControllerVersionData
            //
            _lblControllerVersionData.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            _lblControllerVersionData.Location = new System.Drawing.Point(130, 37);
            _lblControllerVersionData.Name = "_lblControllerVersionData";
            _lblControllerVersionData.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            _lblControllerVersionData.Size = new System.Drawing.Size(91, 16);
            _lblControllerVersionData.StyleController = _versionDetailsLayoutControl;
            _lblControllerVersionData.TabIndex = 3;
            _lblControllerVersionData.Text = "[set by code]";
            _lblControllerVersionData.UseMnemonic = false;
            //
            // layoutControlGroup1
            //
            layoutControlGroup1.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            layoutControlGroup1.AppearanceItemCaption.Options.UseFont = true;
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            _guiVersionLayoutControlItem,
            _controllerVersionLayoutControlItem,
            _copyrightLayoutControlItem});
            layoutControlGroup1.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.OptionsItemText.TextToControlDistance = 5;
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 100D;
            layoutControlGroup1.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1});
            rowDefinition1.Height = 32D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition2.Height = 32D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition3.Height = 32D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3});
            layoutControlGroup1.Size = new System.Drawing.Size(542, 103);
            layoutControlGroup1.TextVisible = false;
            //
            // _guiVersionLayoutControlItem
            //
            _guiVersionLayoutControlItem.Control = _lblGuiVersionData;
            _guiVersionLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            _guiVersionLayoutControlItem.Name = "_guiVersionLayoutControlItem";
            _guiVersionLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 5, 5, 5);
            _guiVersionLayoutControlItem.Size = new System.Drawing.Size(542, 32);
            _guiVersionLayoutControlItem.Text = "GUI Version";
            _guiVersionLayoutControlItem.TextSize = new System.Drawing.Size(115, 16);
            //
            // _controllerVersionLayoutControlItem
            //
            _controllerVersionLayoutControlItem.Control = _lblControllerVersionData;
            _controllerVersionLayoutControlItem.Location = new System.Drawing.Point(0, 32);
            _controllerVersionLayoutControlItem.Name = "_controllerVersionLayoutControlItem";
            _controllerVersionLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            _controllerVersionLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 5, 5, 5);
            _controllerVersionLayoutControlItem.Size = new System.Drawing.Size(542, 32);
            _controllerVersionLayoutControlItem.Text = "Controller Version";
            _controllerVersionLayoutControlItem.TextSize = new System.Drawing.Size(115, 16);
            //
            // _copyrightLayoutControlItem
            //
            _copyrightLayoutControlItem.Control = _lblCopyright;
            _copyrightLayoutControlItem.Location = new System.Drawing.Point(0, 64);
            _copyrightLayoutControlItem.Name = "_copyrightLayoutControlItem";
            _copyrightLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            _copyrightLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 5, 5, 5);
            _copyrightLayoutControlItem.Size = new System.Drawing.Size(542, 39);
            _copyrightLayoutControlItem.Text = "   ";
            _copyrightLayoutControlItem.TextSize = new System.Drawing.Size(115, 16);
            //
            // _tabLayoutControl
            //
            _tabLayoutControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            _tabLayoutControl.Controls.Add(_supportPanel);
            _tabLayoutControl.Controls.Add(_licenseInfoContent);
            _tabLayoutControl.Controls.Add(_rtxArchiveDetails);
            _tabLayoutControl.Controls.Add(_rtxGuiDetails);
            _tabLayoutControl.Controls.Add(_rtxControllerDetails);
            _tabLayoutControl.Controls.Add(_tabFlowLayoutPanel);
            _tabLayoutControl.Location = new System.Drawing.Point(5, 215);
            _tabLayoutControl.Name = "_tabLayoutControl";
            _tabLayoutControl.Root = _tabLayoutControlGroup;
            _tabLayoutControl.Size = new System.Drawing.Size(552, 609);
            _tabLayoutControl.TabIndex = 35;
            _tabLayoutControl.Text = "layoutControl1";
            //
            // _supportPanel
            //
            _supportPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _supportPanel.Controls.Add(_supportLayoutControl);
            _supportPanel.Location = new System.Drawing.Point(0, 40);
            _supportPanel.Margin = new System.Windows.Forms.Padding(3, 13, 3, 3);
            _supportPanel.Name = "_supportPanel";
            _supportPanel.Size = new System.Drawing.Size(552, 569);
            _supportPanel.TabIndex = 34;
            //
            // _supportLayoutControl
            //
            _supportLayoutControl.Controls.Add(_asiaPhoneLabel);
            _supportLayoutControl.Controls.Add(_europePhoneLabel);
            _supportLayoutControl.Controls.Add(_americaPhoneLabel);
            _supportLayoutControl.Controls.Add(_lblEuropeEmail);
            _supportLayoutControl.Controls.Add(_lblAsiaEmail);
            _supportLayoutControl.Controls.Add(_lblSolletraWebPage);
            _supportLayoutControl.Controls.Add(_lblAmericaEmail);
            _supportLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            _supportLayoutControl.Location = new System.Drawing.Point(0, 0);
            _supportLayoutControl.Name = "_supportLayoutControl";
            _supportLayoutControl.Root = _supportLayoutControlGroup;
            _supportLayoutControl.Size = new System.Drawing.Size(552, 569);
            _supportLayoutControl.TabIndex = 0;
            _supportLayoutControl.Text = "layoutControl1";
            //
            // _asiaPhoneLabel
            //
            _asiaPhoneLabel.Location = new System.Drawing.Point(127, 300);
            _asiaPhoneLabel.Name = "_asiaPhoneLabel";
            _asiaPhoneLabel.Size = new System.Drawing.Size(63, 16);
            _asiaPhoneLabel.StyleController = _supportLayoutControl;
            _asiaPhoneLabel.TabIndex = 9;
            _asiaPhoneLabel.Text = "labelControl3";
            //
            // _europePhoneLabel
            //
            _europePhoneLabel.Location = new System.Drawing.Point(127, 204);
            _europePhoneLabel.Name = "_europePhoneLabel";
            _europePhoneLabel.Size = new System.Drawing.Size(63, 16);
            _europePhoneLabel.StyleController = _supportLayoutControl;
            _europePhoneLabel.TabIndex = 8;
            _europePhoneLabel.Text = "labelControl2";
            //
            // _americaPhoneLabel
            //
            _americaPhoneLabel.Location = new System.Drawing.Point(127, 108);
            _americaPhoneLabel.Name = "_americaPhoneLabel";
            _americaPhoneLabel.Size = new System.Drawing.Size(98, 16);
            _americaPhoneLabel.StyleController = _supportLayoutControl;
            _americaPhoneLabel.TabIndex = 7;
            _americaPhoneLabel.Text = "_americaPhoneLabel";
            //
            // _lblEuropeEmail
            //
            _lblEuropeEmail.Font = new System.Drawing.Font("Arial", 10F);
            _lblEuropeEmail.Location = new System.Drawing.Point(127, 172);
            _lblEuropeEmail.Name = "_lblEuropeEmail";
            _lblEuropeEmail.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            _lblEuropeEmail.Size = new System.Drawing.Size(423, 20);
            _lblEuropeEmail.TabIndex = 4;
            _lblEuropeEmail.TabStop = true;
            _lblEuropeEmail.Text = "[set by code]";
            _lblEuropeEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(_lblEuropeEmail_LinkClicked);
            //
            // _lblAsiaEmail
            //
            _lblAsiaEmail.Font = new System.Drawing.Font("Arial", 10F);
            _lblAsiaEmail.Location = new System.Drawing.Point(127, 268);
            _lblAsiaEmail.Name = "_lblAsiaEmail";
            _lblAsiaEmail.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            _lblAsiaEmail.Size = new System.Drawing.Size(423, 20);
            _lblAsiaEmail.TabIndex = 6;
            _lblAsiaEmail.TabStop = true;
            _lblAsiaEmail.Text = "[set by code]";
            _lblAsiaEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(_lblAsiaEmail_LinkClicked);
            //
            // _lblSolletraWebPage
            //
            _lblSolletraWebPage.Font = new System.Drawing.Font("Arial", 10F);
            _lblSolletraWebPage.Location = new System.Drawing.Point(127, 12);
            _lblSolletraWebPage.Name = "_lblSolletraWebPage";
            _lblSolletraWebPage.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            _lblSolletraWebPage.Size = new System.Drawing.Size(423, 20);
            _lblSolletraWebPage.TabIndex = 0;
            _lblSolletraWebPage.TabStop = true;
            _lblSolletraWebPage.Text = "[set by code]";
            _lblSolletraWebPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(_lblSolletraWebPage_LinkClicked);
            //
            // _lblAmericaEmail
            //
            _lblAmericaEmail.Font = new System.Drawing.Font("Arial", 10F);
            _lblAmericaEmail.Location = new System.Drawing.Point(127, 76);
            _lblAmericaEmail.Name = "_lblAmericaEmail";
            _lblAmericaEmail.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            _lblAmericaEmail.Size = new System.Drawing.Size(423, 20);
            _lblAmericaEmail.TabIndex = 2;
            _lblAmericaEmail.TabStop = true;
            _lblAmericaEmail.Text = "[set by code]";
            _lblAmericaEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(_lblAmericaEmail_LinkClicked);
            //
            // _supportLayoutControlGroup
            //
            _supportLayoutControlGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            _supportLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
            _supportLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            _supportLayoutControlGroup.GroupBordersVisible = false;
            _supportLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            _solletraWebLayoutControlItem,
            _americaLayoutControlItem,
            _europeLayoutControlItem,
            _asiaLayoutControlItem,
            _americaPhoneLayoutControlItem,
            _europePhoneLayoutControlItem,
            _asiaPhoneLayoutControlItem});
            _supportLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            _supportLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            _supportLayoutControlGroup.Name = "_supportLayoutControlGroup";
            _supportLayoutControlGroup.OptionsItemText.TextToControlDistance = 20;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition2.Width = 100D;
            _supportLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition2});
            rowDefinition4.Height = 32D;
            rowDefinition4.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition5.Height = 32D;
            rowDefinition5.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition6.Height = 32D;
            rowDefinition6.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition7.Height = 32D;
            rowDefinition7.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition8.Height = 32D;
            rowDefinition8.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition9.Height = 32D;
            rowDefinition9.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition10.Height = 32D;
            rowDefinition10.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition11.Height = 32D;
            rowDefinition11.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition12.Height = 32D;
            rowDefinition12.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition13.Height = 32D;
            rowDefinition13.SizeType = System.Windows.Forms.SizeType.Absolute;
            _supportLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition4,
            rowDefinition5,
            rowDefinition6,
            rowDefinition7,
            rowDefinition8,
            rowDefinition9,
            rowDefinition10,
            rowDefinition11,
            rowDefinition12,
            rowDefinition13});
            _supportLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            _supportLayoutControlGroup.Size = new System.Drawing.Size(552, 569);
            _supportLayoutControlGroup.TextVisible = false;
            //
            // _solletraWebLayoutControlItem
            //
            _solletraWebLayoutControlItem.Control = _lblSolletraWebPage;
            _solletraWebLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            _solletraWebLayoutControlItem.Name = "_solletraWebLayoutControlItem";
            _solletraWebLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 2, 2, 2);
            _solletraWebLayoutControlItem.Size = new System.Drawing.Size(552, 32);
            _solletraWebLayoutControlItem.Text = " Webpage";
            _solletraWebLayoutControlItem.TextSize = new System.Drawing.Size(92, 16);
            //
            // _americaLayoutControlItem
            //
            _americaLayoutControlItem.Control = _lblAmericaEmail;
            _americaLayoutControlItem.Location = new System.Drawing.Point(0, 64);
            _americaLayoutControlItem.Name = "_americaLayoutControlItem";
            _americaLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            _americaLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 2, 2, 2);
            _americaLayoutControlItem.Size = new System.Drawing.Size(552, 32);
            _americaLayoutControlItem.Text = "America (USA)";
            _americaLayoutControlItem.TextSize = new System.Drawing.Size(92, 16);
            //
            // _europeLayoutControlItem
            //
            _europeLayoutControlItem.Control = _lblEuropeEmail;
            _europeLayoutControlItem.Location = new System.Drawing.Point(0, 160);
            _europeLayoutControlItem.Name = "_europeLayoutControlItem";
            _europeLayoutControlItem.OptionsTableLayoutItem.RowIndex = 5;
            _europeLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 2, 2, 2);
            _europeLayoutControlItem.Size = new System.Drawing.Size(552, 32);
            _europeLayoutControlItem.Text = "Europe (UK)";
            _europeLayoutControlItem.TextSize = new System.Drawing.Size(92, 16);
            //
            // _asiaLayoutControlItem
            //
            _asiaLayoutControlItem.Control = _lblAsiaEmail;
            _asiaLayoutControlItem.Location = new System.Drawing.Point(0, 256);
            _asiaLayoutControlItem.Name = "_asiaLayoutControlItem";
            _asiaLayoutControlItem.OptionsTableLayoutItem.RowIndex = 8;
            _asiaLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 2, 2, 2);
            _asiaLayoutControlItem.Size = new System.Drawing.Size(552, 32);
            _asiaLayoutControlItem.Text = "Asia (Japan)";
            _asiaLayoutControlItem.TextSize = new System.Drawing.Size(92, 16);
            //
            // _americaPhoneLayoutControlItem
            //
            _americaPhoneLayoutControlItem.Control = _americaPhoneLabel;
            _americaPhoneLayoutControlItem.Location = new System.Drawing.Point(0, 96);
            _americaPhoneLayoutControlItem.Name = "_americaPhoneLayoutControlItem";
            _americaPhoneLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
            _americaPhoneLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 2, 2, 2);
            _americaPhoneLayoutControlItem.Size = new System.Drawing.Size(552, 32);
            _americaPhoneLayoutControlItem.Text = " ";
            _americaPhoneLayoutControlItem.TextSize = new System.Drawing.Size(92, 16);
            //
            // _europePhoneLayoutControlItem
            //
            _europePhoneLayoutControlItem.Control = _europePhoneLabel;
            _europePhoneLayoutControlItem.Location = new System.Drawing.Point(0, 192);
            _europePhoneLayoutControlItem.Name = "_europePhoneLayoutControlItem";
            _europePhoneLayoutControlItem.OptionsTableLayoutItem.RowIndex = 6;
            _europePhoneLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 2, 2, 2);
            _europePhoneLayoutControlItem.Size = new System.Drawing.Size(552, 32);
            _europePhoneLayoutControlItem.Text = " ";
            _europePhoneLayoutControlItem.TextSize = new System.Drawing.Size(92, 16);
            //
            // _asiaPhoneLayoutControlItem
            //
            _asiaPhoneLayoutControlItem.Control = _asiaPhoneLabel;
            _asiaPhoneLayoutControlItem.Location = new System.Drawing.Point(0, 288);
            _asiaPhoneLayoutControlItem.Name = "_asiaPhoneLayoutControlItem";
            _asiaPhoneLayoutControlItem.OptionsTableLayoutItem.RowIndex = 9;
            _asiaPhoneLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 2, 2, 2);
            _asiaPhoneLayoutControlItem.Size = new System.Drawing.Size(552, 271);
            _asiaPhoneLayoutControlItem.Text = " ";
            _asiaPhoneLayoutControlItem.TextSize = new System.Drawing.Size(92, 16);
            //
            // _licenseInfoContent
            //
            _licenseInfoContent.Location = new System.Drawing.Point(0, 40);
            _licenseInfoContent.MinimumSize = new System.Drawing.Size(400, 500);
            _licenseInfoContent.Name = "_licenseInfoContent";
            _licenseInfoContent.Size = new System.Drawing.Size(552, 569);
            _licenseInfoContent.TabIndex = 35;
            //
            // _rtxArchiveDetails
            //
            _rtxArchiveDetails.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            _rtxArchiveDetails.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _rtxArchiveDetails.Location = new System.Drawing.Point(0, 40);
            _rtxArchiveDetails.Margin = new System.Windows.Forms.Padding(0);
            _rtxArchiveDetails.Name = "_rtxArchiveDetails";
            _rtxArchiveDetails.Options.AutoCorrect.ReplaceTextAsYouType = false;
            _rtxArchiveDetails.Options.Behavior.Copy = DevExpress.XtraRichEdit.DocumentCapability.Enabled;
            _rtxArchiveDetails.Options.Behavior.CreateNew = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxArchiveDetails.Options.Behavior.Cut = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxArchiveDetails.Options.Behavior.Drag = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxArchiveDetails.Options.Behavior.Drop = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxArchiveDetails.Options.Behavior.Open = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxArchiveDetails.Options.Behavior.Paste = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxArchiveDetails.Options.Behavior.Printing = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxArchiveDetails.Options.Behavior.Save = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxArchiveDetails.Options.Behavior.SaveAs = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxArchiveDetails.Options.Behavior.ShowPopupMenu = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxArchiveDetails.Options.Behavior.Zooming = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxArchiveDetails.Options.Bookmarks.ConflictNameResolution = DevExpress.XtraRichEdit.ConflictNameAction.Skip;
            _rtxArchiveDetails.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            _rtxArchiveDetails.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            _rtxArchiveDetails.ReadOnly = true;
            _rtxArchiveDetails.Size = new System.Drawing.Size(552, 569);
            _rtxArchiveDetails.TabIndex = 0;
            _rtxArchiveDetails.Views.SimpleView.BackColor = System.Drawing.SystemColors.Control;
            //
            // _rtxGuiDetails
            //
            _rtxGuiDetails.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            _rtxGuiDetails.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _rtxGuiDetails.Location = new System.Drawing.Point(2, 42);
            _rtxGuiDetails.Name = "_rtxGuiDetails";
            _rtxGuiDetails.Options.AutoCorrect.ReplaceTextAsYouType = false;
            _rtxGuiDetails.Options.Behavior.Copy = DevExpress.XtraRichEdit.DocumentCapability.Enabled;
            _rtxGuiDetails.Options.Behavior.CreateNew = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxGuiDetails.Options.Behavior.Cut = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxGuiDetails.Options.Behavior.Drag = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxGuiDetails.Options.Behavior.Drop = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxGuiDetails.Options.Behavior.Open = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxGuiDetails.Options.Behavior.Paste = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxGuiDetails.Options.Behavior.Printing = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxGuiDetails.Options.Behavior.Save = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxGuiDetails.Options.Behavior.SaveAs = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxGuiDetails.Options.Behavior.ShowPopupMenu = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxGuiDetails.Options.Behavior.Zooming = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxGuiDetails.Options.Bookmarks.ConflictNameResolution = DevExpress.XtraRichEdit.ConflictNameAction.Skip;
            _rtxGuiDetails.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            _rtxGuiDetails.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            _rtxGuiDetails.ReadOnly = true;
            _rtxGuiDetails.Size = new System.Drawing.Size(548, 565);
            _rtxGuiDetails.TabIndex = 0;
            _rtxGuiDetails.Views.SimpleView.BackColor = System.Drawing.SystemColors.Control;
            //
            // _rtxControllerDetails
            //
            _rtxControllerDetails.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            _rtxControllerDetails.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _rtxControllerDetails.Location = new System.Drawing.Point(2, 42);
            _rtxControllerDetails.Name = "_rtxControllerDetails";
            _rtxControllerDetails.Options.AutoCorrect.ReplaceTextAsYouType = false;
            _rtxControllerDetails.Options.Behavior.Copy = DevExpress.XtraRichEdit.DocumentCapability.Enabled;
            _rtxControllerDetails.Options.Behavior.CreateNew = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxControllerDetails.Options.Behavior.Cut = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxControllerDetails.Options.Behavior.Drag = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxControllerDetails.Options.Behavior.Drop = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxControllerDetails.Options.Behavior.Open = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxControllerDetails.Options.Behavior.Paste = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxControllerDetails.Options.Behavior.Printing = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxControllerDetails.Options.Behavior.Save = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxControllerDetails.Options.Behavior.SaveAs = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxControllerDetails.Options.Behavior.ShowPopupMenu = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxControllerDetails.Options.Behavior.Zooming = DevExpress.XtraRichEdit.DocumentCapability.Hidden;
            _rtxControllerDetails.Options.Bookmarks.ConflictNameResolution = DevExpress.XtraRichEdit.ConflictNameAction.Skip;
            _rtxControllerDetails.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            _rtxControllerDetails.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            _rtxControllerDetails.ReadOnly = true;
            _rtxControllerDetails.Size = new System.Drawing.Size(548, 565);
            _rtxControllerDetails.TabIndex = 0;
            _rtxControllerDetails.Views.SimpleView.BackColor = System.Drawing.SystemColors.Control;
            //
            // _tabFlowLayoutPanel
            //
            _tabFlowLayoutPanel.BackColor = System.Drawing.Color.FromArgb(60, 66, 69);
            _tabFlowLayoutPanel.Controls.Add(_archiveSimpleButton);
            _tabFlowLayoutPanel.Controls.Add(_controllerSimpleButton);
            _tabFlowLayoutPanel.Controls.Add(_guiSimpleButton);
            _tabFlowLayoutPanel.Controls.Add(_licenseSimpleButton);
            _tabFlowLayoutPanel.Controls.Add(_supportSimpleButton);
            _tabFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            _tabFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            _tabFlowLayoutPanel.Name = "_tabFlowLayoutPanel";
            _tabFlowLayoutPanel.Size = new System.Drawing.Size(552, 40);
            _tabFlowLayoutPanel.TabIndex = 33;
            //
            // _archiveSimpleButton
            //
            _archiveSimpleButton.Appearance.BackColor = System.Drawing.Color.FromArgb(188, 189, 191);
            _archiveSimpleButton.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            _archiveSimpleButton.Appearance.Options.UseBackColor = true;
            _archiveSimpleButton.Appearance.Options.UseFont = true;
            _archiveSimpleButton.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            _archiveSimpleButton.AppearanceHovered.Options.UseForeColor = true;
            _archiveSimpleButton.AutoWidthInLayoutControl = true;
            _archiveSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            _archiveSimpleButton.Location = new System.Drawing.Point(15, 0);
            _archiveSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _archiveSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _archiveSimpleButton.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            _archiveSimpleButton.Name = "_archiveSimpleButton";
            _archiveSimpleButton.Selected = false;
            _archiveSimpleButton.Size = new System.Drawing.Size(102, 38);
            _archiveSimpleButton.TabIndex = 8;
            _archiveSimpleButton.Text = "Archive Details";
            _archiveSimpleButton.UseDefinedAppearances = false;
            _archiveSimpleButton.Click += new System.EventHandler(_archiveSimpleButton_Click);
            //
            // _controllerSimpleButton
            //
            _controllerSimpleButton.Appearance.BackColor = System.Drawing.Color.FromArgb(188, 189, 191);
            _controllerSimpleButton.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            _controllerSimpleButton.Appearance.Options.UseBackColor = true;
            _controllerSimpleButton.Appearance.Options.UseFont = true;
            _controllerSimpleButton.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            _controllerSimpleButton.AppearanceHovered.Options.UseForeColor = true;
            _controllerSimpleButton.AutoWidthInLayoutControl = true;
            _controllerSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            _controllerSimpleButton.Location = new System.Drawing.Point(132, 0);
            _controllerSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _controllerSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _controllerSimpleButton.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            _controllerSimpleButton.Name = "_controllerSimpleButton";
            _controllerSimpleButton.Selected = false;
            _controllerSimpleButton.Size = new System.Drawing.Size(118, 38);
            _controllerSimpleButton.TabIndex = 9;
            _controllerSimpleButton.Text = "Controller Details";
            _controllerSimpleButton.UseDefinedAppearances = false;
            _controllerSimpleButton.Click += new System.EventHandler(_controllerSimpleButton_Click);
            //
            // _guiSimpleButton
            //
            _guiSimpleButton.Appearance.BackColor = System.Drawing.Color.FromArgb(188, 189, 191);
            _guiSimpleButton.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            _guiSimpleButton.Appearance.Options.UseBackColor = true;
            _guiSimpleButton.Appearance.Options.UseFont = true;
            _guiSimpleButton.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            _guiSimpleButton.AppearanceHovered.Options.UseForeColor = true;
            _guiSimpleButton.AutoWidthInLayoutControl = true;
            _guiSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            _guiSimpleButton.Location = new System.Drawing.Point(265, 0);
            _guiSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _guiSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _guiSimpleButton.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            _guiSimpleButton.Name = "_guiSimpleButton";
            _guiSimpleButton.Selected = false;
            _guiSimpleButton.Size = new System.Drawing.Size(77, 38);
            _guiSimpleButton.TabIndex = 10;
            _guiSimpleButton.Text = "GUI Details";
            _guiSimpleButton.UseDefinedAppearances = false;
            _guiSimpleButton.Click += new System.EventHandler(_guiSimpleButton_Click);
            //
            // _licenseSimpleButton
            //
            _licenseSimpleButton.Appearance.BackColor = System.Drawing.Color.FromArgb(188, 189, 191);
            _licenseSimpleButton.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            _licenseSimpleButton.Appearance.Options.UseBackColor = true;
            _licenseSimpleButton.Appearance.Options.UseFont = true;
            _licenseSimpleButton.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            _licenseSimpleButton.AppearanceHovered.Options.UseForeColor = true;
            _licenseSimpleButton.AutoWidthInLayoutControl = true;
            _licenseSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            _licenseSimpleButton.Location = new System.Drawing.Point(357, 0);
            _licenseSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _licenseSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _licenseSimpleButton.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            _licenseSimpleButton.Name = "_licenseSimpleButton";
            _licenseSimpleButton.Selected = false;
            _licenseSimpleButton.Size = new System.Drawing.Size(59, 38);
            _licenseSimpleButton.TabIndex = 11;
            _licenseSimpleButton.Text = "Licenses";
            _licenseSimpleButton.UseDefinedAppearances = false;
            _licenseSimpleButton.Click += new System.EventHandler(_licenseSimpleButton_Click);
            //
            // _supportSimpleButton
            //
            _supportSimpleButton.Appearance.BackColor = System.Drawing.Color.FromArgb(188, 189, 191);
            _supportSimpleButton.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            _supportSimpleButton.Appearance.Options.UseBackColor = true;
            _supportSimpleButton.Appearance.Options.UseFont = true;
            _supportSimpleButton.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            _supportSimpleButton.AppearanceHovered.Options.UseForeColor = true;
            _supportSimpleButton.AutoWidthInLayoutControl = true;
            _supportSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            _supportSimpleButton.Location = new System.Drawing.Point(431, 0);
            _supportSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _supportSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _supportSimpleButton.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            _supportSimpleButton.Name = "_supportSimpleButton";
            _supportSimpleButton.Selected = false;
            _supportSimpleButton.Size = new System.Drawing.Size(59, 38);
            _supportSimpleButton.TabIndex = 12;
            _supportSimpleButton.Text = "Support";
            _supportSimpleButton.UseDefinedAppearances = false;
            _supportSimpleButton.Click += new System.EventHandler(_supportSimpleButton_Click);
            //
            // _tabLayoutControlGroup
            //
            _tabLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            _tabLayoutControlGroup.GroupBordersVisible = false;
            _tabLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            _tabHeaderLayoutControlItem,
            _controllerContentLayoutControlItem,
            _guiContentLayoutControlItem,
            _archiveContentLayoutControlItem,
            _supportContentLayoutControlItem,
            _licenseInfoContentLayoutControlItem});
            _tabLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            _tabLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            _tabLayoutControlGroup.Name = "_tabLayoutControlGroup";
            columnDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition3.Width = 100D;
            _tabLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition3});
            rowDefinition14.Height = 40D;
            rowDefinition14.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition15.Height = 100D;
            rowDefinition15.SizeType = System.Windows.Forms.SizeType.Percent;
            _tabLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition14,
            rowDefinition15});
            _tabLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _tabLayoutControlGroup.Size = new System.Drawing.Size(552, 609);
            _tabLayoutControlGroup.TextVisible = false;
            //
            // _tabHeaderLayoutControlItem
            //
            _tabHeaderLayoutControlItem.Control = _tabFlowLayoutPanel;
            _tabHeaderLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            _tabHeaderLayoutControlItem.Name = "_tabHeaderLayoutControlItem";
            _tabHeaderLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _tabHeaderLayoutControlItem.Size = new System.Drawing.Size(552, 40);
            _tabHeaderLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _tabHeaderLayoutControlItem.TextVisible = false;
            //
            // _controllerContentLayoutControlItem
            //
            _controllerContentLayoutControlItem.Control = _rtxControllerDetails;
            _controllerContentLayoutControlItem.Location = new System.Drawing.Point(0, 40);
            _controllerContentLayoutControlItem.Name = "_controllerContentLayoutControlItem";
            _controllerContentLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            _controllerContentLayoutControlItem.Size = new System.Drawing.Size(552, 569);
            _controllerContentLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _controllerContentLayoutControlItem.TextVisible = false;
            //
            // _guiContentLayoutControlItem
            //
            _guiContentLayoutControlItem.Control = _rtxGuiDetails;
            _guiContentLayoutControlItem.Location = new System.Drawing.Point(0, 40);
            _guiContentLayoutControlItem.Name = "_guiContentLayoutControlItem";
            _guiContentLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            _guiContentLayoutControlItem.Size = new System.Drawing.Size(552, 569);
            _guiContentLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _guiContentLayoutControlItem.TextVisible = false;
            //
            // _archiveContentLayoutControlItem
            //
            _archiveContentLayoutControlItem.Control = _rtxArchiveDetails;
            _archiveContentLayoutControlItem.Location = new System.Drawing.Point(0, 40);
            _archiveContentLayoutControlItem.Name = "_archiveContentLayoutControlItem";
            _archiveContentLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            _archiveContentLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _archiveContentLayoutControlItem.Size = new System.Drawing.Size(552, 569);
            _archiveContentLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _archiveContentLayoutControlItem.TextVisible = false;
            //
            // _supportContentLayoutControlItem
            //
            _supportContentLayoutControlItem.Control = _supportPanel;
            _supportContentLayoutControlItem.Location = new System.Drawing.Point(0, 40);
            _supportContentLayoutControlItem.Name = "_supportContentLayoutControlItem";
            _supportContentLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            _supportContentLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _supportContentLayoutControlItem.Size = new System.Drawing.Size(552, 569);
            _supportContentLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _supportContentLayoutControlItem.TextVisible = false;
            //
            // _licenseInfoContentLayoutControlItem
            //
            _licenseInfoContentLayoutControlItem.Control = _licenseInfoContent;
            _licenseInfoContentLayoutControlItem.Location = new System.Drawing.Point(0, 40);
            _licenseInfoContentLayoutControlItem.Name = "_licenseInfoContentLayoutControlItem";
            _licenseInfoContentLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            _licenseInfoContentLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _licenseInfoContentLayoutControlItem.Size = new System.Drawing.Size(552, 569);
            _licenseInfoContentLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _licenseInfoContentLayoutControlItem.TextVisible = false;
            //
            // _rootLayoutControlGroup
            //
            _rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            _rootLayoutControlGroup.GroupBordersVisible = false;
            _rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            _rootLogoLayoutControlItem,
            _rootVersionLayoutControlItem,
            _rootTabLayoutControlItem,
            _rootCopyLayoutControlItem});
            _rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            _rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            _rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            columnDefinition4.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition4.Width = 50D;
            columnDefinition5.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition5.Width = 195D;
            columnDefinition6.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition6.Width = 50D;
            _rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition4,
            columnDefinition5,
            columnDefinition6});
            rowDefinition16.Height = 60D;
            rowDefinition16.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition17.Height = 150D;
            rowDefinition17.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition18.Height = 100D;
            rowDefinition18.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition19.Height = 32D;
            rowDefinition19.SizeType = System.Windows.Forms.SizeType.Absolute;
            _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition16,
            rowDefinition17,
            rowDefinition18,
            rowDefinition19});
            _rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            _rootLayoutControlGroup.Size = new System.Drawing.Size(562, 861);
            _rootLayoutControlGroup.TextVisible = false;
            //
            // _rootLogoLayoutControlItem
            //
            _rootLogoLayoutControlItem.Control = _pbxIncuCyte;
            _rootLogoLayoutControlItem.Location = new System.Drawing.Point(178, 0);
            _rootLogoLayoutControlItem.Name = "_rootLogoLayoutControlItem";
            _rootLogoLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            _rootLogoLayoutControlItem.Size = new System.Drawing.Size(195, 60);
            _rootLogoLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _rootLogoLayoutControlItem.TextVisible = false;
            //
            // _rootVersionLayoutControlItem
            //
            _rootVersionLayoutControlItem.Control = _versionDetailsGroupBox;
            _rootVersionLayoutControlItem.Location = new System.Drawing.Point(0, 60);
            _rootVersionLayoutControlItem.Name = "_rootVersionLayoutControlItem";
            _rootVersionLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 3;
            _rootVersionLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            _rootVersionLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            _rootVersionLayoutControlItem.Size = new System.Drawing.Size(552, 150);
            _rootVersionLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _rootVersionLayoutControlItem.TextVisible = false;
            //
            // _rootTabLayoutControlItem
            //
            _rootTabLayoutControlItem.Control = _tabLayoutControl;
            _rootTabLayoutControlItem.Location = new System.Drawing.Point(0, 210);
            _rootTabLayoutControlItem.Name = "_rootTabLayoutControlItem";
            _rootTabLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 3;
            _rootTabLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            _rootTabLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _rootTabLayoutControlItem.Size = new System.Drawing.Size(552, 609);
            _rootTabLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _rootTabLayoutControlItem.TextVisible = false;
            //
            // _rootCopyLayoutControlItem
            //
            _rootCopyLayoutControlItem.Control = _btnCopyToClipboard;
            _rootCopyLayoutControlItem.Location = new System.Drawing.Point(178, 819);
            _rootCopyLayoutControlItem.Name = "_rootCopyLayoutControlItem";
            _rootCopyLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            _rootCopyLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
            _rootCopyLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 0);
            _rootCopyLayoutControlItem.Size = new System.Drawing.Size(195, 32);
            _rootCopyLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _rootCopyLayoutControlItem.TextVisible = false;
            //
            // AboutForm
            //
            ClientSize = new System.Drawing.Size(562, 861);
            Controls.Add(_rootLayoutControl);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(500, 900);
            Name = "AboutForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "About IncuCyte";
            ((System.ComponentModel.ISupportInitialize)(_pbxIncuCyte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControl)).EndInit();
            _rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_versionDetailsGroupBox)).EndInit();
            _versionDetailsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_versionDetailsLayoutControl)).EndInit();
            _versionDetailsLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_guiVersionLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_controllerVersionLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_copyrightLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_tabLayoutControl)).EndInit();
            _tabLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_supportPanel)).EndInit();
            _supportPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_supportLayoutControl)).EndInit();
            _supportLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_supportLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_solletraWebLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_americaLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_europeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_asiaLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_americaPhoneLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_europePhoneLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_asiaPhoneLayoutControlItem)).EndInit();
            _tabFlowLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_tabLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_tabHeaderLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_controllerContentLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_guiContentLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_archiveContentLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_supportContentLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_licenseInfoContentLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLogoLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_rootVersionLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_rootTabLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_rootCopyLayoutControlItem)).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Links each tab button to the layout item it reveals; the five content items share one
        /// table cell, so switching tabs only changes which item is visible.
        /// </summary>
        private readonly Dictionary<SnSelectableUltraFlatButton, LayoutControlItem> _tabButtons = new Dictionary<SnSelectableUltraFlatButton, LayoutControlItem>();

        /// <summary>
        /// The body relies on every control already being created by InitializeComponent, and it is
        /// private so callers must go through the session constructor.
        /// </summary>
        private AboutForm()
        {
            // Set the GUI Version
            var incuCyteVersion = new IncuCyteVersion(IncuCyteClientAssemblyVersion.GetVersion().ToString());
            // The label text is reused later as the first line of the client detail text, so it
            // must be set before the session constructor body runs.
            _lblGuiVersionData.Text = incuCyteVersion.Description;

            // Takes the third dot-separated part of the product version as a day count; a version
            // with fewer than three parts, or a non-numeric part, makes the constructor throw.
            var buildNumberString = Application.ProductVersion.Split('.')[2];
            var buildNumber = int.Parse(buildNumberString);
            var epoch = new DateTime(2000, 1, 1);
            // Only the resulting year is kept. For example, a build number of 366 adds 366 days to
            // the epoch, which lands one year past the epoch's year because that first year is a
            // leap year.
            var buildDate = epoch.AddDays(buildNumber);
            var year = buildDate.Year;
            _lblCopyright.Text = $@"Copyright © {year} Solletra BioScience Inc.";

            // Styles are applied before the tab map is filled, but nothing here depends on that
            // order; the map only has to be complete before ChangeTabSelected runs.
            InitializeStyles();
            InitializeText();
            _tabButtons[_archiveSimpleButton] = _archiveContentLayoutControlItem;
            _tabButtons[_controllerSimpleButton] = _controllerContentLayoutControlItem;
            _tabButtons[_guiSimpleButton] = _guiContentLayoutControlItem;
            _tabButtons[_licenseSimpleButton] = _licenseInfoContentLayoutControlItem;
            _tabButtons[_supportSimpleButton] = _supportContentLayoutControlItem;
            // Blocks the built-in find dialog on the three read-only text tabs.
            _rtxArchiveDetails.SearchFormShowing += NoShowFind_SearchFormShowing;
            _rtxControllerDetails.SearchFormShowing += NoShowFind_SearchFormShowing;
            _rtxGuiDetails.SearchFormShowing += NoShowFind_SearchFormShowing;
        }

        /// <summary>
        /// Throws when the session is of an unrecognised type or when an archive session is not an
        /// IncuCyteArchive, because both the throw and the cast sit outside any try block.
        /// </summary>
        public AboutForm(IncuCyteSession session)
            : this()
        {
            var guiDetailBldr = new StringBuilder();
            // The padding after each caption lines the values up in a column, because the text
            // boxes are switched to a monospace font.
            guiDetailBldr.AppendLine("IncuCyte GUI Version:         " + _lblGuiVersionData.Text);
            guiDetailBldr.AppendLine($"IncuCyte GUI Version Details: {IncuCyteClientAssemblyVersion.GetVersion()}");
            // The console-mode line appears only when the mode is on. Its level is added in
            // parentheses only when it is non-empty, so an empty level leaves just the yes/no
            // value.
            if (IncuCyteZoomConsoleMode.IsZoomConsoleMode)
            {
                guiDetailBldr.AppendFormat("{0}:        {1}", @"IncuCyte Console Mode", IncuCyteZoomConsoleMode.IsZoomConsoleMode.ToYesNo());
                guiDetailBldr.Append(!string.IsNullOrEmpty(IncuCyteZoomConsoleMode.GetLevel())
                    ? " ({0})".FormatSafe(IncuCyteZoomConsoleMode.GetLevel())
                    : string.Empty);
                guiDetailBldr.AppendLine();
            }
            guiDetailBldr.AppendLine();
            guiDetailBldr.AppendLine(SystemInfo.GetSummary(Solletra.Win.WinOSs.SnWinOS.SnScreen.GetAllScreens));
            guiDetailBldr.AppendLine();
            guiDetailBldr.AppendLine("Client GUID: " + Utils.UsageLogging.UsageLogger.ClientGuid);
            guiDetailBldr.AppendFormat("Client Time: {0} {1}", DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString());
            guiDetailBldr.AppendLine();
            guiDetailBldr.AppendLine("Client Locale Information:");
            // Append is used here rather than AppendLine because the culture text is built with
            // its own line separators.
            guiDetailBldr.Append(SnCultureInfo.GetCurrentUiCultureInfo().ToString("    ", Environment.NewLine));
            // System locale details are added only when they differ from the UI locale, so
            // matching locales produce a single locale block.
            if (!SnCultureInfo.GetCurrentUiCultureInfo().Equals(SnCultureInfo.GetCurrentSystemCultureInfo()))
            {
                guiDetailBldr.AppendLine("System Locale Information:");
                guiDetailBldr.AppendLine(SnCultureInfo.GetCurrentSystemCultureInfo().ToString("    ", Environment.NewLine));
            }
            _rtxGuiDetails.Text = guiDetailBldr.ToString();

            // These flags record which session-specific tab was filled, and they later decide
            // which tab buttons are visible and which tab opens first.
            var deviceTab = false;
            var archiveTab = false;
            if (session != null)
            {
                _sessionIdentifier = session.SessionIdentifier;
                if (session.SessionType.IsDevice || session.SessionType.IsDemo)
                {
                    // Shows the controller-version row for device and demo sessions; archive
                    // sessions hide it, and with no session it keeps its designer state.
                    _controllerVersionLayoutControlItem.Visibility = LayoutVisibility.Always;
                    try
                    {
                        IAboutDeviceDetails details = session.AboutDeviceDetails();
                        // A missing or empty build string is shown as "Unavailable". Otherwise
                        // only the result of FirstLine fits the single-line label.
                        var incucyteBuild = string.IsNullOrEmpty(details.IncuCyteBuild) ? "Unavailable" : details.IncuCyteBuild.FirstLine("\n");
                        _lblControllerVersionData.Text = incucyteBuild;
                        var deviceDetails = details.DeviceDetails;
                        _rtxControllerDetails.Text = deviceDetails;
                    }
                    catch (Exception ex)
                    {
                        SnTrace.WriteLine(ex);
                        _rtxControllerDetails.Text = $@"Unable to get IncuCyte Details due to the following error: {ex.Message}";
                        _lblControllerVersionData.Text = @"Unavailable";
                    }
                    deviceTab = true;
                }
                else if (session.SessionType.IsArchive)
                {
                    _controllerVersionLayoutControlItem.Visibility = LayoutVisibility.Never;
                    var archive = (IncuCyteArchive)session;
                    var stringBuilder = new StringBuilder();
                    stringBuilder.AppendLine($@"Archive path: {archive.Uri.ArchiveHeaderFullName}");
                    stringBuilder.AppendLine();
                    try
                    {
                        // An error report that is only whitespace counts as no errors.
                        var archiveErrorReport = archive.GetErrorReport();
                        if (!string.IsNullOrWhiteSpace(archiveErrorReport))
                        {
                            stringBuilder.AppendLine(@"Archive errors:");
                            stringBuilder.AppendLine(archiveErrorReport);
                        }
                        else
                        {
                            stringBuilder.AppendLine(@"The archive has no errors.");
                        }
                    }
                    catch (Exception ex)
                    {
                        SnTrace.WriteLine(ex);
                        stringBuilder.AppendLine($@"Unable to get Archive Details due to the following error: {ex.Message}");
                    }
                    _rtxArchiveDetails.Text = stringBuilder.ToString();
                    archiveTab = true;
                }
                else
                {
                    throw new UnexpectedCaseException(
                        "Unknonwn SessionType. Known types {Device, Demo, Archive}.");
                }
            }

            // Button visibility must be set before the copy handler reads it; with no session both
            // flags are false and both buttons are hidden.
            SetControllerVersionDetailsVisibility(deviceTab);
            SetArchiveDetailsVisibility(archiveTab);
            // At most one flag can be true, so the final branch covers only the no-session case
            // and opens the client details tab.
            if (deviceTab && !archiveTab)
            {
                ChangeTabSelected(_controllerSimpleButton);
            }
            else if (!deviceTab && archiveTab)
            {
                ChangeTabSelected(_archiveSimpleButton);
            }
            else
            {
                ChangeTabSelected(_guiSimpleButton);
            }
        }

        private void NoShowFind_SearchFormShowing(object sender, SearchFormShowingEventArgs e)
        {
            // Marking the event handled stops the find form from appearing.
            e.Handled = true;
        }

        /// <summary>
        /// Support contact texts are set here and read back by the link handlers, so the shown text
        /// is also the link target.
        /// </summary>
        private void InitializeText()
        {
            _lblSolletraWebPage.Text = @"www.Solletra.example";

            _lblAmericaEmail.Text = @"na.support@support.example";
            _americaPhoneLabel.Text = @"+1.555.010.0100";

            _lblEuropeEmail.Text = @"eu.support@support.example";
            _europePhoneLabel.Text = @"+44 (0) 20 7946 0000";

            _lblAsiaEmail.Text = @"jp.support@support.example";
            _asiaPhoneLabel.Text = @"+81 3 0000-0000";
        }

        private void InitializeStyles()
        {
            // Fonts
            // ReSharper disable once UseObjectOrCollectionInitializer
            _rtxArchiveDetails.Font = new Font(FontFamily.GenericMonospace, _rtxControllerDetails.Font.Size);
            _rtxControllerDetails.Font = new Font(FontFamily.GenericMonospace, _rtxControllerDetails.Font.Size);
            _rtxGuiDetails.Font = new Font(FontFamily.GenericMonospace, _rtxGuiDetails.Font.Size);

            // Tab Buttons
            InitializeTabButton(_archiveSimpleButton);
            InitializeTabButton(_controllerSimpleButton);
            InitializeTabButton(_licenseSimpleButton);
            InitializeTabButton(_supportSimpleButton);
            InitializeTabButton(_guiSimpleButton);

            // Replaces the designer caption colour of the version group with the shared dim-gray
            // constant.
            _btnCopyToClipboard.ApplyStandardLookAndFeel(null, true);
            // Version details group box
            _versionDetailsGroupBox.AppearanceCaption.BackColor = SolletraWinConstants.BackColorDimGray;

            // Make the root of the content tab group box a group box to look right with the tab buttons
            _tabLayoutControl.ApplyGroupLookAndFeel();
        }

        /// <summary>
        /// Switches the button to its defined appearances and overrides the designer colours and
        /// font with the shared constants. Disabled and hovered states get their own text colours.
        /// </summary>
        private void InitializeTabButton(SnSelectableUltraFlatButton button)
        {
            button.UseDefinedAppearances = true;
            button.Appearance.BackColor = SolletraWinConstants.BackColorNormal;
            button.Appearance.Font = SolletraWinConstants.Button.Font;
            button.Appearance.ForeColor = SolletraWinConstants.InactiveTextColor;
            button.AppearanceDisabled.ForeColor = SolletraWinConstants.DisabledTextColor;
            button.AppearanceHovered.ForeColor = Color.White;
            button.ShowFocusRectangle = DefaultBoolean.False;
        }

        private void _lblSolletraWebPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The label text goes straight to the shell, which opens it with the system
                // handler. A failure is only logged, so a bad link does nothing visible.
                Process.Start(_lblSolletraWebPage.Text);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
        }

        private void _lblAmericaEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Prefixing "mailto:" makes the shell open the default mail client addressed to
                // the label's text. As with the other links, failures are only logged.
                Process.Start("mailto:" + _lblAmericaEmail.Text);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
        }

        private void _lblEuropeEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("mailto:" + _lblEuropeEmail.Text);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
        }

        private void _lblAsiaEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("mailto:" + _lblAsiaEmail.Text);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
        }

        private void _btnCopyToClipboard_Click(object sender, EventArgs e)
        {
            try
            {
                // Sections are written in a fixed order: archive, then controller, then client.
                // Each is included only if its tab button is visible, so the text follows what the
                // session provided.
                var copyText = new StringBuilder();
                if (_archiveSimpleButton.Visible)
                {
                    // Session sections are wrapped in BEGIN and END markers that carry the session
                    // identifier, or "unknown" when it is null or empty.
                    copyText.AppendFormat(@"===== IncuCyte Archive ""{0}"" (BEGIN) ====={1}",
                        !string.IsNullOrEmpty(_sessionIdentifier) ? _sessionIdentifier : @"unknown",
                        Environment.NewLine);
                    copyText.Append(Environment.NewLine);
                    copyText.AppendFormat(@"{0}{1}", _rtxArchiveDetails.Text, Environment.NewLine);
                    copyText.Append(Environment.NewLine);
                    copyText.AppendFormat(@"===== IncuCyte Archive ""{0}"" (END) ====={1}",
                        !string.IsNullOrEmpty(_sessionIdentifier) ? _sessionIdentifier : @"unknown",
                        Environment.NewLine);
                    copyText.Append(Environment.NewLine);
                }

                if (_controllerSimpleButton.Visible)
                {
                    copyText.AppendFormat(@"===== IncuCyte Controller ""{0}"" (BEGIN) ====={1}",
                        !string.IsNullOrEmpty(_sessionIdentifier) ? _sessionIdentifier : @"unknown",
                        Environment.NewLine);
                    copyText.Append(Environment.NewLine);
                    copyText.AppendFormat(@"{0}{1}", _rtxControllerDetails.Text, Environment.NewLine);
                    copyText.AppendFormat(@"===== IncuCyte Controller ""{0}"" (END) ====={1}",
                        !string.IsNullOrEmpty(_sessionIdentifier) ? _sessionIdentifier : @"unknown",
                        Environment.NewLine);
                    copyText.Append(Environment.NewLine);
                }

                // Nothing here hides the client tab button, so while the form is shown the client
                // section is always copied. It is labelled with the machine name rather than the
                // session.
                if (_guiSimpleButton.Visible)
                {
                    copyText.AppendFormat(@"===== IncuCyte GUI ""{0}"" (BEGIN) ====={1}",
                        Environment.MachineName,
                        Environment.NewLine);
                    copyText.Append(Environment.NewLine);
                    copyText.AppendFormat(@"{0}{1}", _rtxGuiDetails.Text, Environment.NewLine);
                    copyText.Append(Environment.NewLine);
                    copyText.AppendFormat(@"===== IncuCyte GUI ""{0}"" (END) ====={1}",
                        Environment.MachineName,
                        Environment.NewLine);
                    copyText.Append(Environment.NewLine);
                }

                // Any clipboard failure is caught and logged, so the click then has no effect.
                Clipboard.SetDataObject(copyText.ToString());
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
        }

        private void SetArchiveDetailsVisibility(bool isVisible)
        {
            _archiveSimpleButton.Visible = isVisible;
        }

        private void SetControllerVersionDetailsVisibility(bool isVisible)
        {
            _controllerSimpleButton.Visible = isVisible;
        }

        private void ChangeTabSelected(SnSelectableUltraFlatButton selectedButton)
        {
            // Every button is deselected and every content item hidden first, so exactly one item
            // shows after a successful switch.
            foreach (var item in _tabButtons)
            {
                item.Key.Selected = false;
                item.Value.Visibility = LayoutVisibility.Never;
            }

            // A button missing from the map leaves all content hidden and the copy button's
            // enabled state unchanged.
            if (!_tabButtons.Keys.Contains(selectedButton))
            {
                return;
            }

            _tabButtons[selectedButton].Visibility = LayoutVisibility.Always;
            selectedButton.Selected = true;

            // Copying is enabled only on the three detail tabs; the license and support tabs
            // disable it.
            var copyEnabled = selectedButton == _guiSimpleButton ||
                              selectedButton == _controllerSimpleButton ||
                              selectedButton == _archiveSimpleButton;
            _btnCopyToClipboard.Enabled = copyEnabled;
        }

        private void _archiveSimpleButton_Click(object sender, EventArgs e)
        {
            ChangeTabSelected(_archiveSimpleButton);
        }

        private void _controllerSimpleButton_Click(object sender, EventArgs e)
        {
            ChangeTabSelected(_controllerSimpleButton);
        }

        private void _guiSimpleButton_Click(object sender, EventArgs e)
        {
            ChangeTabSelected(_guiSimpleButton);
        }

        private void _licenseSimpleButton_Click(object sender, EventArgs e)
        {
            ChangeTabSelected(_licenseSimpleButton);
        }

        private void _supportSimpleButton_Click(object sender, EventArgs e)
        {
            ChangeTabSelected(_supportSimpleButton);
        }
    }
}
