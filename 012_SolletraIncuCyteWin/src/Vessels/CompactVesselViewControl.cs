/*
 * Shows one scan vessel's documentation, acquisition type, collected image channels and optics in
 * a read-only panel. LoadContext stores the API, vessel, scan time and tray and cutout positions,
 * then asks ValidVessel whether they form a usable context. If they do, LoadProperties,
 * LoadScanSpecifics and the optics names fill the fields. If not, the stored state is reset and
 * LoadProperties clears every field and disables the control. ClearContext goes through the same
 * path with invalid values, and ShowVesselViewForm uses the stored state to open the deep view of
 * the vessel.
 */
using System;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Solletra.FlowControl;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.VesselViewing;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.PlateMaps;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win.Vessels
{
    public class CompactVesselViewControl : IcControlBase
    {
        #region Fields and Controls

        private TextEdit _cubeTxt;
        private TextEdit _objectiveTxt;
        private TextEdit _uniqueIdTxt;
        private TextEdit _CellType;
        private TextEdit _Label;
        private TextEdit _userName;
        private TextEdit _vesselType;
        private TextEdit txtExperimentType;
        private TextEdit _vesselId;
        private VesselChannelDescription _color2ChannelDescription;
        private VesselChannelDescription _color1ChannelDescription;
        private Solletra.IncuCyte.Win.PlateMaps.PlateMapActionsButton _plateMapActionsButton;
        private SnLayoutControl _layoutControl;
        private LayoutControlGroup _rootLayoutControlGroup;
        private LayoutControlItem _scanTypeLayoutControlItem;
        private LayoutControlItem _labelLayoutControlItem;
        private LayoutControlItem _cellTypeLayoutControlItem;
        private LayoutControlItem _passageLayoutControlItem;
        private LayoutControlItem _plateMapLayoutControlItem;
        private LayoutControlItem _vesselLayoutControlItem;
        private LayoutControlItem _vesselIdLayoutControlItem;
        private LayoutControlItem _userLayoutControlItem;
        private LayoutControlItem _uniqueIdLayoutControlItem;
        private LayoutControlItem _objectiveLayoutControlItem;
        private LayoutControlItem _filterLayoutControlItem;
        private VesselChannelDescription _phaseChannelDescription;
        private MemoEdit _notesMemoEdit;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem _color1ChannelLayoutControlItem;
        private LayoutControlItem _color2ChannelLayoutControlItem;
        private LayoutControlItem _phaseChannelLayoutControlItem;
        private TextEdit _Passage;

        /// <summary>
        /// A sentinel for "no position": ValidVessel needs a position strictly greater than -1, so
        /// 0 is the first accepted tray or cutout position.
        /// </summary>
        private const int INVALID_TRAY_POSITION = -1;
        private const int INVALID_CUTOUT_POSITION = -1;

        /// <summary>
        /// Keeps the last vessel passed in, even when the context was invalid, so the next
        /// LoadContext can compare vessel IDs against it.
        /// </summary>
        private ScanVessel _vessel = null;
        private int trayPosition;
        private int cutoutPosition;
        /// <summary>
        /// DateTime.MinValue means no scan time; ValidVessel rejects both MinValue and MaxValue.
        /// </summary>
        private DateTime _ScanTime;

        #endregion

        /// <summary>
        /// Null whenever the control has no valid context, which makes ValidVessel fail and sends
        /// LoadProperties to its clearing branch.
        /// </summary>
        private ICompactVesselViewApi Api;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._cubeTxt = new DevExpress.XtraEditors.TextEdit();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._notesMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this._phaseChannelDescription = new Solletra.IncuCyte.Win.Vessels.VesselChannelDescription();
            this._uniqueIdTxt = new DevExpress.XtraEditors.TextEdit();
            this._objectiveTxt = new DevExpress.XtraEditors.TextEdit();
            this._color1ChannelDescription = new Solletra.IncuCyte.Win.Vessels.VesselChannelDescription();
            this._color2ChannelDescription = new Solletra.IncuCyte.Win.Vessels.VesselChannelDescription();
            this._vesselId = new DevExpress.XtraEditors.TextEdit();
            this._userName = new DevExpress.XtraEditors.TextEdit();
            this.txtExperimentType = new DevExpress.XtraEditors.TextEdit();
            this._CellType = new DevExpress.XtraEditors.TextEdit();
            this._vesselType = new DevExpress.XtraEditors.TextEdit();
            this._plateMapActionsButton = new Solletra.IncuCyte.Win.PlateMaps.PlateMapActionsButton();
            this._Label = new DevExpress.XtraEditors.TextEdit();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._scanTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._labelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._cellTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._passageLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._plateMapLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._vesselLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._vesselIdLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._userLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._uniqueIdLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._objectiveLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._filterLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this._color1ChannelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._color2ChannelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._phaseChannelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._Passage = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this._cubeTxt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._notesMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uniqueIdTxt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._objectiveTxt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._userName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExperimentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._CellType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._Label.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanTypeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._labelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cellTypeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._passageLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._plateMapLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselIdLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._userLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uniqueIdLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._objectiveLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._filterLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color1ChannelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color2ChannelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._phaseChannelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._Passage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _cubeTxt
            // 
            this._cubeTxt.Location = new System.Drawing.Point(105, 415);
            this._cubeTxt.Name = "_cubeTxt";
            this._cubeTxt.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this._cubeTxt.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._cubeTxt.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._cubeTxt.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this._cubeTxt.Properties.Appearance.Options.UseBackColor = true;
            this._cubeTxt.Properties.Appearance.Options.UseBorderColor = true;
            this._cubeTxt.Properties.Appearance.Options.UseFont = true;
            this._cubeTxt.Properties.Appearance.Options.UseForeColor = true;
            this._cubeTxt.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._cubeTxt.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._cubeTxt.Properties.ReadOnly = true;
            this._cubeTxt.Size = new System.Drawing.Size(212, 22);
            this._cubeTxt.TabIndex = 73;
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._notesMemoEdit);
            this._layoutControl.Controls.Add(this._phaseChannelDescription);
            this._layoutControl.Controls.Add(this._cubeTxt);
            this._layoutControl.Controls.Add(this._uniqueIdTxt);
            this._layoutControl.Controls.Add(this._objectiveTxt);
            this._layoutControl.Controls.Add(this._color1ChannelDescription);
            this._layoutControl.Controls.Add(this._color2ChannelDescription);
            this._layoutControl.Controls.Add(this._vesselId);
            this._layoutControl.Controls.Add(this._userName);
            this._layoutControl.Controls.Add(this.txtExperimentType);
            this._layoutControl.Controls.Add(this._CellType);
            this._layoutControl.Controls.Add(this._vesselType);
            this._layoutControl.Controls.Add(this._plateMapActionsButton);
            this._layoutControl.Controls.Add(this._Label);
            this._layoutControl.Controls.Add(this._Passage);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2387, 177, 792, 648);
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(314, 634);
            this._layoutControl.TabIndex = 75;
            this._layoutControl.Text = "layoutControl1";
            // 
            // _notesMemoEdit
            // 
            this._notesMemoEdit.Location = new System.Drawing.Point(12, 462);
            this._notesMemoEdit.Name = "_notesMemoEdit";
            this._notesMemoEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this._notesMemoEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._notesMemoEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this._notesMemoEdit.Properties.Appearance.Options.UseBackColor = true;
            this._notesMemoEdit.Properties.Appearance.Options.UseFont = true;
            this._notesMemoEdit.Properties.Appearance.Options.UseForeColor = true;
            this._notesMemoEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._notesMemoEdit.Properties.ReadOnly = true;
            this._notesMemoEdit.Size = new System.Drawing.Size(305, 143);
            this._notesMemoEdit.TabIndex = 79;
            // 
            // _phaseChannelDescription
            // 
            this._phaseChannelDescription.Location = new System.Drawing.Point(105, 344);
            this._phaseChannelDescription.Name = "_phaseChannelDescription";
            this._phaseChannelDescription.Size = new System.Drawing.Size(212, 41);
            this._phaseChannelDescription.TabIndex = 76;
            // 
            // _uniqueIdTxt
            // 
            this._uniqueIdTxt.Location = new System.Drawing.Point(105, 194);
            this._uniqueIdTxt.Name = "_uniqueIdTxt";
            this._uniqueIdTxt.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this._uniqueIdTxt.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._uniqueIdTxt.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._uniqueIdTxt.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this._uniqueIdTxt.Properties.Appearance.Options.UseBackColor = true;
            this._uniqueIdTxt.Properties.Appearance.Options.UseBorderColor = true;
            this._uniqueIdTxt.Properties.Appearance.Options.UseFont = true;
            this._uniqueIdTxt.Properties.Appearance.Options.UseForeColor = true;
            this._uniqueIdTxt.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._uniqueIdTxt.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._uniqueIdTxt.Properties.ReadOnly = true;
            this._uniqueIdTxt.Size = new System.Drawing.Size(212, 22);
            this._uniqueIdTxt.TabIndex = 73;
            // 
            // _objectiveTxt
            // 
            this._objectiveTxt.Location = new System.Drawing.Point(105, 389);
            this._objectiveTxt.Name = "_objectiveTxt";
            this._objectiveTxt.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this._objectiveTxt.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._objectiveTxt.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._objectiveTxt.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this._objectiveTxt.Properties.Appearance.Options.UseBackColor = true;
            this._objectiveTxt.Properties.Appearance.Options.UseBorderColor = true;
            this._objectiveTxt.Properties.Appearance.Options.UseFont = true;
            this._objectiveTxt.Properties.Appearance.Options.UseForeColor = true;
            this._objectiveTxt.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._objectiveTxt.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._objectiveTxt.Properties.ReadOnly = true;
            this._objectiveTxt.Size = new System.Drawing.Size(212, 22);
            this._objectiveTxt.TabIndex = 72;
            // 
            // _color1ChannelDescription
            // 
            this._color1ChannelDescription.Location = new System.Drawing.Point(105, 220);
            this._color1ChannelDescription.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this._color1ChannelDescription.Name = "_color1ChannelDescription";
            this._color1ChannelDescription.Size = new System.Drawing.Size(212, 61);
            this._color1ChannelDescription.TabIndex = 53;
            // 
            // _color2ChannelDescription
            // 
            this._color2ChannelDescription.Location = new System.Drawing.Point(105, 281);
            this._color2ChannelDescription.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this._color2ChannelDescription.Name = "_color2ChannelDescription";
            this._color2ChannelDescription.Size = new System.Drawing.Size(212, 63);
            this._color2ChannelDescription.TabIndex = 54;
            // 
            // _vesselId
            // 
            this._vesselId.Location = new System.Drawing.Point(105, 142);
            this._vesselId.Name = "_vesselId";
            this._vesselId.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this._vesselId.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._vesselId.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._vesselId.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this._vesselId.Properties.Appearance.Options.UseBackColor = true;
            this._vesselId.Properties.Appearance.Options.UseBorderColor = true;
            this._vesselId.Properties.Appearance.Options.UseFont = true;
            this._vesselId.Properties.Appearance.Options.UseForeColor = true;
            this._vesselId.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._vesselId.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._vesselId.Properties.ReadOnly = true;
            this._vesselId.Size = new System.Drawing.Size(212, 22);
            this._vesselId.TabIndex = 75;
            // 
            // _userName
            // 
            this._userName.Location = new System.Drawing.Point(105, 168);
            this._userName.Name = "_userName";
            this._userName.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this._userName.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._userName.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._userName.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this._userName.Properties.Appearance.Options.UseBackColor = true;
            this._userName.Properties.Appearance.Options.UseBorderColor = true;
            this._userName.Properties.Appearance.Options.UseFont = true;
            this._userName.Properties.Appearance.Options.UseForeColor = true;
            this._userName.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._userName.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._userName.Properties.ReadOnly = true;
            this._userName.Size = new System.Drawing.Size(212, 22);
            this._userName.TabIndex = 71;
            // 
            // txtExperimentType
            // 
            this.txtExperimentType.Location = new System.Drawing.Point(105, 12);
            this.txtExperimentType.Name = "txtExperimentType";
            this.txtExperimentType.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtExperimentType.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.txtExperimentType.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this.txtExperimentType.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this.txtExperimentType.Properties.Appearance.Options.UseBackColor = true;
            this.txtExperimentType.Properties.Appearance.Options.UseBorderColor = true;
            this.txtExperimentType.Properties.Appearance.Options.UseFont = true;
            this.txtExperimentType.Properties.Appearance.Options.UseForeColor = true;
            this.txtExperimentType.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.txtExperimentType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtExperimentType.Properties.ReadOnly = true;
            this.txtExperimentType.Size = new System.Drawing.Size(212, 22);
            this.txtExperimentType.TabIndex = 43;
            // 
            // _CellType
            // 
            this._CellType.Location = new System.Drawing.Point(105, 64);
            this._CellType.Name = "_CellType";
            this._CellType.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this._CellType.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._CellType.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._CellType.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this._CellType.Properties.Appearance.Options.UseBackColor = true;
            this._CellType.Properties.Appearance.Options.UseBorderColor = true;
            this._CellType.Properties.Appearance.Options.UseFont = true;
            this._CellType.Properties.Appearance.Options.UseForeColor = true;
            this._CellType.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._CellType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._CellType.Properties.MaxLength = 50;
            this._CellType.Properties.ReadOnly = true;
            this._CellType.Size = new System.Drawing.Size(212, 22);
            this._CellType.TabIndex = 64;
            // 
            // _vesselType
            // 
            this._vesselType.Location = new System.Drawing.Point(105, 116);
            this._vesselType.Name = "_vesselType";
            this._vesselType.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this._vesselType.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._vesselType.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._vesselType.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this._vesselType.Properties.Appearance.Options.UseBackColor = true;
            this._vesselType.Properties.Appearance.Options.UseBorderColor = true;
            this._vesselType.Properties.Appearance.Options.UseFont = true;
            this._vesselType.Properties.Appearance.Options.UseForeColor = true;
            this._vesselType.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._vesselType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._vesselType.Properties.ReadOnly = true;
            this._vesselType.Size = new System.Drawing.Size(212, 22);
            this._vesselType.TabIndex = 69;
            // 
            // _plateMapActionsButton
            // 
            this._plateMapActionsButton.Location = new System.Drawing.Point(196, 88);
            this._plateMapActionsButton.Name = "_plateMapActionsButton";
            this._plateMapActionsButton.Size = new System.Drawing.Size(123, 26);
            this._plateMapActionsButton.TabIndex = 67;
            // 
            // _Label
            // 
            this._Label.Location = new System.Drawing.Point(105, 38);
            this._Label.Name = "_Label";
            this._Label.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this._Label.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._Label.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._Label.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this._Label.Properties.Appearance.Options.UseBackColor = true;
            this._Label.Properties.Appearance.Options.UseBorderColor = true;
            this._Label.Properties.Appearance.Options.UseFont = true;
            this._Label.Properties.Appearance.Options.UseForeColor = true;
            this._Label.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._Label.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._Label.Properties.MaxLength = 50;
            this._Label.Properties.ReadOnly = true;
            this._Label.Size = new System.Drawing.Size(212, 22);
            this._Label.TabIndex = 62;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._rootLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
            this._rootLayoutControlGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._rootLayoutControlGroup.AppearanceItemCaption.ForeColor = System.Drawing.Color.Black;
            this._rootLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
            this._rootLayoutControlGroup.AppearanceItemCaption.Options.UseForeColor = true;
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._scanTypeLayoutControlItem,
            this._labelLayoutControlItem,
            this._cellTypeLayoutControlItem,
            this._passageLayoutControlItem,
            this._plateMapLayoutControlItem,
            this._vesselLayoutControlItem,
            this._vesselIdLayoutControlItem,
            this._userLayoutControlItem,
            this._uniqueIdLayoutControlItem,
            this._objectiveLayoutControlItem,
            this._filterLayoutControlItem,
            this.layoutControlItem1,
            this._color1ChannelLayoutControlItem,
            this._color2ChannelLayoutControlItem,
            this._phaseChannelLayoutControlItem});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(329, 617);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _scanTypeLayoutControlItem
            // 
            this._scanTypeLayoutControlItem.Control = this.txtExperimentType;
            this._scanTypeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._scanTypeLayoutControlItem.Name = "_scanTypeLayoutControlItem";
            this._scanTypeLayoutControlItem.Size = new System.Drawing.Size(309, 26);
            this._scanTypeLayoutControlItem.Text = "Scan Type";
            this._scanTypeLayoutControlItem.TextSize = new System.Drawing.Size(90, 18);
            // 
            // _labelLayoutControlItem
            // 
            this._labelLayoutControlItem.Control = this._Label;
            this._labelLayoutControlItem.Location = new System.Drawing.Point(0, 26);
            this._labelLayoutControlItem.Name = "_labelLayoutControlItem";
            this._labelLayoutControlItem.Size = new System.Drawing.Size(309, 26);
            this._labelLayoutControlItem.Text = "Label";
            this._labelLayoutControlItem.TextSize = new System.Drawing.Size(90, 18);
            // 
            // _cellTypeLayoutControlItem
            // 
            this._cellTypeLayoutControlItem.Control = this._CellType;
            this._cellTypeLayoutControlItem.Location = new System.Drawing.Point(0, 52);
            this._cellTypeLayoutControlItem.Name = "_cellTypeLayoutControlItem";
            this._cellTypeLayoutControlItem.Size = new System.Drawing.Size(309, 26);
            this._cellTypeLayoutControlItem.Text = "Cell Type";
            this._cellTypeLayoutControlItem.TextSize = new System.Drawing.Size(90, 18);
            // 
            // _passageLayoutControlItem
            // 
            this._passageLayoutControlItem.Control = this._Passage;
            this._passageLayoutControlItem.Location = new System.Drawing.Point(0, 78);
            this._passageLayoutControlItem.Name = "_passageLayoutControlItem";
            this._passageLayoutControlItem.Size = new System.Drawing.Size(176, 26);
            this._passageLayoutControlItem.Text = "Passage";
            this._passageLayoutControlItem.TextSize = new System.Drawing.Size(90, 18);
            // 
            // _plateMapLayoutControlItem
            // 
            this._plateMapLayoutControlItem.Control = this._plateMapActionsButton;
            this._plateMapLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this._plateMapLayoutControlItem.Location = new System.Drawing.Point(176, 78);
            this._plateMapLayoutControlItem.MinSize = new System.Drawing.Size(11, 1);
            this._plateMapLayoutControlItem.Name = "_plateMapLayoutControlItem";
            this._plateMapLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._plateMapLayoutControlItem.Size = new System.Drawing.Size(133, 26);
            this._plateMapLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._plateMapLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this._plateMapLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._plateMapLayoutControlItem.TextVisible = false;
            // 
            // _vesselLayoutControlItem
            // 
            this._vesselLayoutControlItem.Control = this._vesselType;
            this._vesselLayoutControlItem.Location = new System.Drawing.Point(0, 104);
            this._vesselLayoutControlItem.Name = "_vesselLayoutControlItem";
            this._vesselLayoutControlItem.Size = new System.Drawing.Size(309, 26);
            this._vesselLayoutControlItem.Text = "Vessel";
            this._vesselLayoutControlItem.TextSize = new System.Drawing.Size(90, 18);
            // 
            // _vesselIdLayoutControlItem
            // 
            this._vesselIdLayoutControlItem.Control = this._vesselId;
            this._vesselIdLayoutControlItem.Location = new System.Drawing.Point(0, 130);
            this._vesselIdLayoutControlItem.Name = "_vesselIdLayoutControlItem";
            this._vesselIdLayoutControlItem.Size = new System.Drawing.Size(309, 26);
            this._vesselIdLayoutControlItem.Text = "Vessel ID";
            this._vesselIdLayoutControlItem.TextSize = new System.Drawing.Size(90, 18);
            // 
            // _userLayoutControlItem
            // 
            this._userLayoutControlItem.Control = this._userName;
            this._userLayoutControlItem.Location = new System.Drawing.Point(0, 156);
            this._userLayoutControlItem.Name = "_userLayoutControlItem";
            this._userLayoutControlItem.Size = new System.Drawing.Size(309, 26);
            this._userLayoutControlItem.Text = "User";
            this._userLayoutControlItem.TextSize = new System.Drawing.Size(90, 18);
            // 
            // _uniqueIdLayoutControlItem
            // 
            this._uniqueIdLayoutControlItem.Control = this._uniqueIdTxt;
            this._uniqueIdLayoutControlItem.Location = new System.Drawing.Point(0, 182);
            this._uniqueIdLayoutControlItem.Name = "_uniqueIdLayoutControlItem";
            this._uniqueIdLayoutControlItem.Size = new System.Drawing.Size(309, 26);
            this._uniqueIdLayoutControlItem.Text = "[set in code]";
            this._uniqueIdLayoutControlItem.TextSize = new System.Drawing.Size(90, 18);
            // 
            // _objectiveLayoutControlItem
            // 
            this._objectiveLayoutControlItem.Control = this._objectiveTxt;
            this._objectiveLayoutControlItem.Location = new System.Drawing.Point(0, 377);
            this._objectiveLayoutControlItem.Name = "_objectiveLayoutControlItem";
            this._objectiveLayoutControlItem.Size = new System.Drawing.Size(309, 26);
            this._objectiveLayoutControlItem.Text = "Objective";
            this._objectiveLayoutControlItem.TextSize = new System.Drawing.Size(90, 18);
            // 
            // _filterLayoutControlItem
            // 
            this._filterLayoutControlItem.Control = this._cubeTxt;
            this._filterLayoutControlItem.Location = new System.Drawing.Point(0, 403);
            this._filterLayoutControlItem.Name = "_filterLayoutControlItem";
            this._filterLayoutControlItem.Size = new System.Drawing.Size(309, 26);
            this._filterLayoutControlItem.Text = "Set by code";
            this._filterLayoutControlItem.TextSize = new System.Drawing.Size(90, 18);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this._notesMemoEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 429);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(309, 168);
            this.layoutControlItem1.Text = "Notes";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(90, 18);
            // 
            // _color1ChannelLayoutControlItem
            // 
            this._color1ChannelLayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._color1ChannelLayoutControlItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._color1ChannelLayoutControlItem.Control = this._color1ChannelDescription;
            this._color1ChannelLayoutControlItem.Location = new System.Drawing.Point(0, 208);
            this._color1ChannelLayoutControlItem.MaxSize = new System.Drawing.Size(0, 63);
            this._color1ChannelLayoutControlItem.MinSize = new System.Drawing.Size(309, 63);
            this._color1ChannelLayoutControlItem.Name = "_color1ChannelLayoutControlItem";
            this._color1ChannelLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 0);
            this._color1ChannelLayoutControlItem.Size = new System.Drawing.Size(309, 63);
            this._color1ChannelLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._color1ChannelLayoutControlItem.Text = "Image\r\nChannels";
            this._color1ChannelLayoutControlItem.TextSize = new System.Drawing.Size(90, 36);
            // 
            // _color2ChannelLayoutControlItem
            // 
            this._color2ChannelLayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._color2ChannelLayoutControlItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._color2ChannelLayoutControlItem.Control = this._color2ChannelDescription;
            this._color2ChannelLayoutControlItem.Location = new System.Drawing.Point(0, 271);
            this._color2ChannelLayoutControlItem.MaxSize = new System.Drawing.Size(0, 63);
            this._color2ChannelLayoutControlItem.MinSize = new System.Drawing.Size(309, 63);
            this._color2ChannelLayoutControlItem.Name = "_color2ChannelLayoutControlItem";
            this._color2ChannelLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            this._color2ChannelLayoutControlItem.Size = new System.Drawing.Size(309, 63);
            this._color2ChannelLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._color2ChannelLayoutControlItem.Text = "Image\r\nChannels";
            this._color2ChannelLayoutControlItem.TextSize = new System.Drawing.Size(90, 36);
            // 
            // _phaseChannelLayoutControlItem
            // 
            this._phaseChannelLayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._phaseChannelLayoutControlItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._phaseChannelLayoutControlItem.Control = this._phaseChannelDescription;
            this._phaseChannelLayoutControlItem.Location = new System.Drawing.Point(0, 334);
            this._phaseChannelLayoutControlItem.MaxSize = new System.Drawing.Size(0, 43);
            this._phaseChannelLayoutControlItem.MinSize = new System.Drawing.Size(309, 43);
            this._phaseChannelLayoutControlItem.Name = "_phaseChannelLayoutControlItem";
            this._phaseChannelLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 2);
            this._phaseChannelLayoutControlItem.Size = new System.Drawing.Size(309, 43);
            this._phaseChannelLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._phaseChannelLayoutControlItem.Text = "Image\r\nChannels";
            this._phaseChannelLayoutControlItem.TextSize = new System.Drawing.Size(90, 36);
            // 
            // _Passage
            // 
            this._Passage.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._Passage.Location = new System.Drawing.Point(105, 90);
            this._Passage.Name = "_Passage";
            this._Passage.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this._Passage.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._Passage.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._Passage.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this._Passage.Properties.Appearance.Options.UseBackColor = true;
            this._Passage.Properties.Appearance.Options.UseBorderColor = true;
            this._Passage.Properties.Appearance.Options.UseFont = true;
            this._Passage.Properties.Appearance.Options.UseForeColor = true;
            this._Passage.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this._Passage.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._Passage.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._Passage.Properties.Mask.EditMask = "N0";
            this._Passage.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this._Passage.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._Passage.Properties.ReadOnly = true;
            this._Passage.Size = new System.Drawing.Size(79, 22);
            this._Passage.TabIndex = 66;
            // 
            // CompactVesselViewControl
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.Controls.Add(this._layoutControl);
            this.Name = "CompactVesselViewControl";
            this.Size = new System.Drawing.Size(314, 634);
            ((System.ComponentModel.ISupportInitialize)(this._cubeTxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._notesMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uniqueIdTxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._objectiveTxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._userName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExperimentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._CellType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._Label.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanTypeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._labelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cellTypeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._passageLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._plateMapLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselIdLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._userLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uniqueIdLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._objectiveLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._filterLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color1ChannelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color2ChannelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._phaseChannelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._Passage.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public CompactVesselViewControl()
        {

            // Must exist before the first LoadContext, because both branches of LoadProperties
            // wrap their updates in BeBusy(BindingBusy).
            BindingBusy = new Busy();

            _plateMapActionsButton.ButtonOnlyEnabled = false;
            // Replaces the placeholder caption the designer gives the filter row.
            _filterLayoutControlItem.Text = "Optical Module";
        }

        private bool ValidVessel()
        {
            // All six conditions must hold. For example, ClearContext passes a null API, positions
            // of -1 and MinValue, so this returns false.
            return Api != null &&
                   _ScanTime != DateTime.MinValue &&
                   _ScanTime != DateTime.MaxValue &&
                   _vessel != null &&
                   trayPosition > INVALID_TRAY_POSITION &&
                   cutoutPosition > INVALID_CUTOUT_POSITION;
        }

        public void LoadContext(ICompactVesselViewApi aApi, ScanVessel aVessel, int trayPosition, int cutoutPosition, DateTime dt, int vesselsInScan, bool keepEditModeProperties)
        {
            Api = aApi;
            // Runs before _vessel is overwritten, because it compares the old vessel with the new
            // one.
            CloseMapViewerIfVesselChange(_vessel, aVessel);
            _vessel = aVessel;
            _ScanTime = dt;
            this.trayPosition = trayPosition;
            this.cutoutPosition = cutoutPosition;

            if (ValidVessel())
            {
                Enabled = true;

                // LoadProperties writes the plain acquisition type name first, and
                // LoadScanSpecifics may then overwrite it with the wide-mode form, so this order
                // decides the final text.
                LoadProperties(keepEditModeProperties);
                LoadScanSpecifics();
                // The optics names are set only here; the clearing branch of LoadProperties
                // empties them again.
                _cubeTxt.Text = _vessel.OpticsConfig.Cube.Name;
                _objectiveTxt.Text = _vessel.OpticsConfig.Objective.Name;
            }
            else
            {
                // Api is nulled so that LoadProperties takes its clearing branch. _vessel is still
                // set to the new vessel, so a later vessel change can close the map viewer.
                Api = null;
                _vessel = aVessel;
                _ScanTime = DateTime.MinValue;
                this.trayPosition = INVALID_TRAY_POSITION;
                this.cutoutPosition = INVALID_CUTOUT_POSITION;
                Enabled = false;
                LoadProperties(false);
            }
        }

        private void LoadScanSpecifics()
        {
            // The DrawingSuspender wraps all the row visibility and caption changes below.
            using (new DrawingSuspender(this))
            {
                // Only the first visible channel row carries the "Image Channels" caption; later
                // rows get a single space. For example, if Color1 is missing and Color2 and Phase
                // are collected, Color2 shows the caption and Phase shows " ".
                bool notFirstChannel = false;
                // A color row is shown only when its channel exists and was collected; otherwise
                // the row is hidden.
                if (_vessel.ImageChannels.Colors.Color1 != null && _vessel.ImageChannels.Colors.Color1Collected)
                {
                    _color1ChannelDescription.SetChannelProperties(_vessel.ImageChannels.Colors.Color1.ColorName, _vessel.ImageSize(), _vessel.ImageChannels.Colors.Color1.GetAcquisitionTime().ToString());
                    _color1ChannelLayoutControlItem.SetVisible(true);
                    notFirstChannel = true;
                }
                else
                {
                    _color1ChannelLayoutControlItem.SetVisible(false);
                }

                if (_vessel.ImageChannels.Colors.Color2 != null && _vessel.ImageChannels.Colors.Color2Collected)
                {
                    _color2ChannelDescription.SetChannelProperties(_vessel.ImageChannels.Colors.Color2.ColorName, _vessel.ImageSize(), _vessel.ImageChannels.Colors.Color2.GetAcquisitionTime().ToString());
                    _color2ChannelLayoutControlItem.SetVisible(true);
                    _color2ChannelLayoutControlItem.Text = notFirstChannel ? " " : "Image\r\nChannels";
                    notFirstChannel = true;
                }
                else
                {
                    _color2ChannelLayoutControlItem.SetVisible(false);
                }

                if (_vessel.ImageChannels.Phase != null && 
                    _vessel.ImageChannels.Phase.GetCollected())
                {
                    // Phase passes no acquisition time, unlike the color channels.
                    _phaseChannelDescription.SetChannelProperties("Phase", _vessel.ImageSize(), null);
                    _phaseChannelLayoutControlItem.SetVisible(true);
                    _phaseChannelLayoutControlItem.Text = notFirstChannel ? " " : "Image\r\nChannels";
                }
                else
                {
                    _phaseChannelLayoutControlItem.SetVisible(false);
                }

                txtExperimentType.Text = _vessel.AcquisitionType().FriendlyName;
                // The "(wide mode)" suffix is added only when the acquisition type supports wide
                // mode and the vessel was scanned in it.
                if (_vessel.AcquisitionType().SupportsWideMode &&
                    _vessel.WideMode())
                {
                    txtExperimentType.Text = "{0} (wide mode)".FormatSafe(_vessel.AcquisitionType().FriendlyName);
                }          
            }
            
        }

        private void CloseMapViewerIfVesselChange(ScanVessel current, ScanVessel newOne)
        {
            // On the first load there is no previous vessel, so any open viewer is left alone.
            if (current == null)
            {
                return;
            }

            // Clearing to no vessel, or switching to a vessel with another ID, closes the
            // read-only plate map viewer. Reloading the same ID keeps it open.
            if (newOne == null || current.ID() != newOne.ID())
            {
                _plateMapActionsButton.CloseReadOnlyViewer();
            }
        }

        public void ClearContext()
        {
            ClearContext(0);
        }
        public void ClearContext(int vesselsInScan)
        {
            // The null API, -1 positions and MinValue make ValidVessel fail, so this always resets
            // and disables the control.
            LoadContext(null, null, -1, -1, DateTime.MinValue, vesselsInScan, false);
        }

        public void ShowVesselViewForm()
        {
            // Calls from another thread are re-posted to the UI thread and return at once, so the
            // form opens later and not within this call.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(ShowVesselViewForm));
                return;
            }

            // Without a valid context there is no API or vessel to show, so nothing happens.
            if (!ValidVessel())
            {
                return;
            }

            IVesselViewingService vesselViewingService = ServiceContainer.Default.GetRequiredService<IVesselViewingService>();
            // The viewing service can refuse based on the user's preferences and the vessel; in
            // that case nothing is shown.
            if (!vesselViewingService.IsViewVesselAllowed(this, Api.VesselViewApi().UserPrefs(), _vessel))
            {
                return;
            }

            using (new CursorChangeRestorer())
            {
                // The deep view is opened for this vessel's ID at the stored scan time, wrapped in
                // a ScanDateTime.
                vesselViewingService.DisplayDeepView(
                    this,
                    Api.VesselViewApi().DeepViewDemoApi(),
                   _vessel.ID(),
                   false,
                   null,
                   new ScanDateTime(_ScanTime),
                   null);
            }
        }

        /// <summary>
        /// Held busy for the duration of each block of programmatic field updates in
        /// LoadProperties.
        /// </summary>
        private IBusy BindingBusy { get; set; }

        #region DB Stuff
        /// <summary>
        /// The fill branch needs an API, a vessel and its documentation; anything missing sends it
        /// to the clearing branch.
        /// </summary>
        private void LoadProperties(bool keepEditModeProperties)
        {
            if (Api != null && _vessel != null && _vessel.Documentation() != null)
            {
                // While the plate map button is busy, the method returns at once and every field
                // keeps its current value.
                if (_plateMapActionsButton.PlateMapBusy.IsBusy)
                {
                    return;
                }

                using (new BeBusy(BindingBusy))
                {
                    VesselDocumentation ms = _vessel.Documentation();

                    txtExperimentType.Text = _vessel.AcquisitionType().FriendlyName;

                    _Label.Text = ms.Label;
                    // Line feeds are widened to CR LF so the memo shows line breaks; null notes
                    // give null text.
                    _notesMemoEdit.Text = ms.Notes?.Replace("\n", "\r\n");
                    _CellType.Text = ms.CellType;
                    _Passage.Text = ms.Passage.ToString();
                    _vesselType.Text = _vessel.VesselType().Name;
                    _vesselId.Text = _vessel.ID().ToString();
                    _userName.Text = ms.UserName;
                    // The row caption comes from the vessel, replacing the "[set in code]" text
                    // the designer gives it.
                    _uniqueIdLayoutControlItem.Text = _vessel.DescriptionLabel();
                    _uniqueIdTxt.Text = _vessel.Description();

                    // The plate map button appears only for vessel types that support plate maps.
                    // It gets an actioneer built from the API's plate map services and the vessel,
                    // plus the cell type and passage editors.
                    if (_vessel.VesselType().SupportsPlateMaps)
                    {
                        _plateMapActionsButton.Visible = true;
                        VesselPlateMapActioneer vesselPlateMapActioneer = new VesselPlateMapActioneer(
                            Api.PlateMapServices(),
                            _vessel);
                        _plateMapActionsButton.LoadContext(vesselPlateMapActioneer, null, _CellType, _Passage);
                    }
                    else
                    {
                        _plateMapActionsButton.Visible = false;
                    }
                }
            }
            else
            {
                // Clears the text fields, resets the plate map button and hides all three channel
                // rows.
                using (new BeBusy(BindingBusy))
                {
                    txtExperimentType.Text = String.Empty;
                    _Label.Text = String.Empty;
                    _CellType.Text = String.Empty;
                    _Passage.Text = String.Empty;
                    _vesselType.Text = String.Empty;
                    _userName.Text = String.Empty;
                    _plateMapActionsButton.ClearContext();
                    _color1ChannelLayoutControlItem.SetVisible(false);
                    _color2ChannelLayoutControlItem.SetVisible(false);
                    _phaseChannelLayoutControlItem.SetVisible(false);
                    _vesselId.Text = String.Empty;
                    _objectiveTxt.Text = String.Empty;
                    _cubeTxt.Text = String.Empty;
                    _notesMemoEdit.Text = String.Empty;
                }
            }
        }

        #endregion 
        
    }
}
