/*
 * A WinForms control that edits how one objective magnification divides a vessel type into
 * sectors: column and row counts, sector width and height, offsets, availability, images per swell
 * and percentage viewable. Edits flow one way: each handler copies every editor into the wrapper's
 * VesselType through ApplyUiToVesselType, then refreshes the attached VesselTypeSectorControl.
 * LoadContext must run first to set the magnification and wrapper, and GiveSectorContextTo
 * attaches a sector control that RemoveSectorContext later detaches. Loading runs inside a Mute
 * scope on the shared _mute so that programmatic value changes do not reach the handlers.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using Solletra.FlowControl;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;
using System.ComponentModel;

#endregion

namespace Solletra.IncuCyte.Win.VesselWares
{
    public partial class SectorMagnificationControl : IcControlBase
    {
        /// <summary>
        /// Both events start with empty handlers, so they can be raised without a null check.
        /// </summary>
        public event Action UserClicked = () => { };
        public event Action<ObjectiveMagnificationCode> CopyTo = a => { };

        /// <summary>
        /// The vessel state being edited, which ApplyUiToVesselType overwrites; it is replaced by
        /// LoadContext or UpdateVesselWrapper.
        /// </summary>
        private VesselStateScanPatternValidSwellsWrapper _vesselTypeWrapper;
        private ObjectiveMagnificationCode _magCode;
        private VesselTypeSectorControl _sectorControl;
        /// <summary>
        /// Every handler returns early while this is muted. LoadContext, LoadCopyToDropDown and
        /// GiveSectorContextTo mute it with a using-scoped Mute so their own editor updates are
        /// ignored.
        /// </summary>
        private Muteable _mute = new Muteable();

        /// <summary>
        /// These hookups add to the ones made in InitializeComponent, which wires _scnPatternsChk
        /// and _copyToBtn itself.
        /// </summary>
        public SectorMagnificationControl()
        {
            _nudSectorColumns.ValueChanged += _nudSectorColumns_ValueChanged;
            _nudSectorRows.ValueChanged += _nudSectorRows_ValueChanged;
            _nudOffsetX.ValueChanged += _nudOffsetX_ValueChanged;
            _nudOffsetY.ValueChanged += _nudOffsetY_ValueChanged;
            _nudSectorHeight.ValueChanged += _nudSectorHeight_ValueChanged;
            _nudSectorWidth.ValueChanged += _nudSectorWidth_ValueChanged;
            _nudPercetageViewable.ValueChanged += _nudPercetageViewable_ValueChanged;
            _availableCheck.CheckedChanged += _availableCheck_CheckedChanged;
            _copyToCombo.SelectedValueChanged += _copyToCombo_SelectedValueChanged;
            _imagesPerSwellCombo.SelectedValueChanged += _imagesPerSwellCombo_SelectedValueChanged;
            _spImagesPerSwellNud.ValueChanged += _spImagesPerSwellNud_ValueChanged;
            cbxAdjustSectorSize.CheckedChanged += cbxAdjustSectorSize_CheckedChanged;
            cbxAdjustSizeInSectors.CheckedChanged += cbxAdjustSizeInSectors_CheckedChanged;
            cbxUpdateScanPattern.CheckedChanged += cbxUpdateScanPattern_CheckedChanged;
            GotFocus += SectorMagnificationControl_GotFocus;
        }

        void SectorMagnificationControl_GotFocus(object sender, EventArgs e)
        {
            Selected = true;
        }

        public bool Selected { get; set; }

        /// <summary>
        /// While Selected, a 10-pixel yellow rectangle is drawn over the client area;
        /// RemoveSectorContext clears Selected and invalidates so the border is erased.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Selected)
            {
                e.Graphics.DrawRectangle(new Pen(System.Drawing.Brushes.Yellow, 10f), ClientRectangle);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            UserClicked();
        }

        /// <summary>
        /// _magCode is set before LoadCopyToDropDown because that list leaves out the current
        /// magnification. InitBind runs muted so the values it loads into the editors do not
        /// trigger handlers.
        /// </summary>
        internal void LoadContext(VesselStateScanPatternValidSwellsWrapper vesselTypeWrapper, ObjectiveMagnificationCode magCode)
        {
            _magCode = magCode;
            _magLabel.Text = _magCode.Description();
            LoadCopyToDropDown();
            _vesselTypeWrapper = vesselTypeWrapper;

            using (new Mute(_mute))
            {
                InitBind();
            }
        }

        public ObjectiveMagnificationCode MagCode
        {
            get { return _magCode; }
        }

        /// <summary>
        /// This control needs an enhanced vessel state that has
        /// finite swells in x and y since it shows scan pattern
        /// </summary>
        public void UpdateVesselWrapper(VesselStateScanPatternValidSwellsWrapper wrapper)
        {
            _vesselTypeWrapper = wrapper;
        }

        /// <summary>
        /// The copy-to list holds every other magnification value, and index 0 selects the first of
        /// them.
        /// </summary>
        private void LoadCopyToDropDown()
        {
            var mags = Enum.GetValues(typeof(ObjectiveMagnificationCode));

            using (new Mute(_mute))
            {
                _copyToCombo.ClearItemsSetSelectedNull();

                foreach (var i in mags)
                {
                    if ((ObjectiveMagnificationCode)i != _magCode)
                    {
                        _copyToCombo.Properties.Items.Add(i);
                    }
                }

                _copyToCombo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Reading this property has a side effect: current editor values are first written into
        /// the wrapper, so the returned state includes unsaved edits.
        /// </summary>
        public VesselTypeState VesselType
        {
            get
            {
                ApplyUiToVesselType();
                return _vesselTypeWrapper.VesselType;
            }
        }

        /// <summary>
        /// Convert.ToInt32 on a decimal rounds half to even, so 2.5 becomes 2. Percentage viewable
        /// and the images-per-sector combo are not copied here.
        /// </summary>
        private void ApplyUiToVesselType()
        {
            _vesselTypeWrapper.VesselType.Available = _availableCheck.Checked;
            _vesselTypeWrapper.VesselType.SizeInSwells = new Size(Convert.ToInt32(_nudSectorColumns.Value), Convert.ToInt32(_nudSectorRows.Value));
            _vesselTypeWrapper.VesselType.SwellSize = new SizeF(Convert.ToSingle(_nudSectorWidth.Value), Convert.ToSingle(_nudSectorHeight.Value));
            _vesselTypeWrapper.VesselType.Offset = new PointF(Convert.ToSingle(_nudOffsetX.Value), Convert.ToSingle(_nudOffsetY.Value));
            _vesselTypeWrapper.ScanPatternImagesPerSwell = Convert.ToInt32(_spImagesPerSwellNud.Value);
        }

        /// <summary>
        /// Handler pattern: ignore muted changes; with no sector context, raise UserClicked so the
        /// owner can respond; then apply the UI and refresh. This one also pushes the selected
        /// images-per-sector count straight to the sector control.
        /// </summary>
        private void _imagesPerSwellCombo_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_mute.IsMuted) { return; }

            if (!HasSectorContext)
            {
                UserClicked();
            }

            _sectorControl.ImagesPerSwell = (int)_imagesPerSwellCombo.SelectedItem;
            ApplyUiToVesselType();
            UpdateControl();
        }

        /// <summary>
        /// Changing the copy-to target only reapplies and refreshes; the copy itself happens in
        /// _copyToBtn_Click.
        /// </summary>
        private void _copyToCombo_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_mute.IsMuted) { return; }

            if (!HasSectorContext)
            {
                UserClicked();
            }

            ApplyUiToVesselType();
            UpdateControl();
        }

        private void _availableCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (_mute.IsMuted) { return; }

            if (!HasSectorContext)
            {
                UserClicked();
            }

            ApplyUiToVesselType();
            UpdateControl();
        }

        private void _spImagesPerSwellNud_ValueChanged(object sender, EventArgs e)
        {
            if (_mute.IsMuted) { return; }

            if (!HasSectorContext)
            {
                UserClicked();
            }

            ApplyUiToVesselType();
            UpdateControl();
        }


        /// <summary>
        /// Row and column counts go through UpdateControl, whose AdjustSectorSize step runs instead
        /// of AdjustSizeInSectors.
        /// </summary>
        private void _nudSectorColumns_ValueChanged(object sender, EventArgs e)
        {
            if (_mute.IsMuted) { return; }

            if (!HasSectorContext)
            {
                UserClicked();
            }

            ApplyUiToVesselType();
            UpdateControl();
        }

        private void _nudSectorRows_ValueChanged(object sender, EventArgs e)
        {
            if (_mute.IsMuted) { return; }

            if (!HasSectorContext)
            {
                UserClicked();
            }

            ApplyUiToVesselType();
            UpdateControl();
        }

        private void _nudOffsetX_ValueChanged(object sender, EventArgs e)
        {
            if (_mute.IsMuted) { return; }

            if (!HasSectorContext)
            {
                UserClicked();
            }

            ApplyUiToVesselType();
            UpdateControl();
        }

        private void _nudOffsetY_ValueChanged(object sender, EventArgs e)
        {
            if (_mute.IsMuted) { return; }

            if (!HasSectorContext)
            {
                UserClicked();
            }

            ApplyUiToVesselType();
            UpdateControl();
        }

        /// <summary>
        /// Unlike the count handlers, size changes call AdjustSizeInSectors rather than
        /// AdjustSectorSize, then repeat the rest of UpdateControl's sequence.
        /// </summary>
        private void _nudSectorHeight_ValueChanged(object sender, EventArgs e)
        {
            if (_mute.IsMuted) { return; }

            if (!HasSectorContext)
            {
                UserClicked();
            }

            ApplyUiToVesselType();

            AdjustSizeInSectors();            
            UpdateValidSectors();
            UpdateScanPattern();
            _sectorControl.Invalidate();
        }

        private void _nudSectorWidth_ValueChanged(object sender, EventArgs e)
        {
            if (_mute.IsMuted) { return; }

            if (!HasSectorContext)
            {
                UserClicked();
            }

            ApplyUiToVesselType();
            
            AdjustSizeInSectors();            
            UpdateValidSectors();
            UpdateScanPattern();
            _sectorControl.Invalidate();
        }

        /// <summary>
        /// ApplyUiToVesselType does not copy this value; the sector control receives it only
        /// through LoadContext inside GiveSectorContextTo.
        /// </summary>
        private void _nudPercetageViewable_ValueChanged(object sender, EventArgs e)
        {
            if (_mute.IsMuted) { return; }

            if (!HasSectorContext)
            {
                UserClicked();
            }

            ApplyUiToVesselType();
            UpdateControl();
        }

        /// <summary>
        /// With a selection, CopyTo is raised with the target magnification; the current UI is not
        /// applied first.
        /// </summary>
        private void _copyToBtn_Click(object sender, EventArgs e)
        {
            if (_mute.IsMuted) { return; }

            if (!HasSectorContext)
            {
                UserClicked();
            }

            // control may be loaded with context from vessel drawing control
            if (_copyToCombo.SelectedItem == null)
            {
                return;
            }

            var magCode = (ObjectiveMagnificationCode)_copyToCombo.SelectedItem;
            CopyTo(magCode);
        }

        /// <summary>
        /// These three checkboxes only notify the owner; their state is read later, for example
        /// cbxUpdateScanPattern by UpdateScanPattern.
        /// </summary>
        private void cbxUpdateScanPattern_CheckedChanged(object sender, EventArgs e)
        {
            if (_mute.IsMuted) { return; }

            if (!HasSectorContext)
            {
                UserClicked();
            }
        }

        private void cbxAdjustSizeInSectors_CheckedChanged(object sender, EventArgs e)
        {
            if (_mute.IsMuted) { return; }

            if (!HasSectorContext)
            {
                UserClicked();
            }
        }

        private void cbxAdjustSectorSize_CheckedChanged(object sender, EventArgs e)
        {
            if (_mute.IsMuted) { return; }

            if (!HasSectorContext)
            {
                UserClicked();
            }
        }

        /// <summary>
        /// Everything runs muted. The current images-per-sector choice is kept if the new list
        /// still offers it; otherwise the first entry is chosen. For example, current 4 with a list
        /// of 1, 9 and 16 selects 1. Items[0] is read, so imagesPerSwell must not be empty.
        /// </summary>
        internal void GiveSectorContextTo(VesselTypeSectorControl vesselTypeSectorControl, SizeF imageSize, IEnumerable<PointF> sites, List<int> imagesPerSwell)
        {
            using (new Mute(_mute))
            {
                _sectorControl = vesselTypeSectorControl;
                InitBind();

                var curIpsForSwell = _imagesPerSwellCombo.SelectedItem;
                _imagesPerSwellCombo.ClearItemsSetSelectedNull();

                _imagesPerSwellCombo.Properties.Items.AddRange(imagesPerSwell);
                //if original item is not available, set to first item in list
                _imagesPerSwellCombo.SelectedItem = curIpsForSwell != null && _imagesPerSwellCombo.Properties.Items.Contains(curIpsForSwell)
                    ? curIpsForSwell : _imagesPerSwellCombo.Properties.Items[0];

                // A null selection is passed as 0 images per sector.
                int ipsForSector = _imagesPerSwellCombo.SelectedItem == null ? 0 : (int)_imagesPerSwellCombo.SelectedItem;

                // LoadContext is called before VesselTypeState is assigned, and
                // RemoveUnViewableSectors is called after it.
                vesselTypeSectorControl.LoadContext(_vesselTypeWrapper, imageSize, sites, _magCode,
                    false, ipsForSector, Convert.ToSingle(_nudPercetageViewable.Value));
                vesselTypeSectorControl.SettingScanPattern = _scnPatternsChk.Checked;

                Selected = true;
                vesselTypeSectorControl.VesselTypeState = _vesselTypeWrapper.VesselType;
                vesselTypeSectorControl.RemoveUnViewableSectors();
                vesselTypeSectorControl.Invalidate();
            }
        }

        /// <summary>
        /// After this, HasSectorContext is false, so the next user edit raises UserClicked again.
        /// </summary>
        internal void RemoveSectorContext()
        {
            _sectorControl = null;
            Selected = false;
            Invalidate();
        }

        /// <summary>
        /// Fixed order: adjust size, update valid sectors, update the scan pattern, then repaint
        /// the sector control, which must already be attached.
        /// </summary>
        public void UpdateControl()
        {
            AdjustSectorSize();
            UpdateValidSectors();
            UpdateScanPattern();
            _sectorControl.Invalidate();
        }

        public bool HasSectorContext
        {
            get { return _sectorControl != null; }
        }

        /// <summary>
        /// When auto update is off, the sector control keeps its previous VesselTypeState.
        /// </summary>
        private void UpdateScanPattern()
        {
            if (cbxUpdateScanPattern.Checked)
            {
                _sectorControl.VesselTypeState = _vesselTypeWrapper.VesselType;
                _sectorControl.RemoveUnViewableSectors();
            }
        }

        /// <summary>
        /// The images-per-swell spin editor follows this checkbox whether or not a sector control
        /// is attached; SettingScanPattern is set only when one is.
        /// </summary>
        private void _scnPatternsChk_CheckedChanged(object sender, EventArgs e)
        {
            if (_mute.IsMuted) { return; }

            if (!HasSectorContext)
            {
                UserClicked();
            }
            else
            {
                _sectorControl.SettingScanPattern = _scnPatternsChk.Checked;
            }
            _spImagesPerSwellNud.Enabled = _scnPatternsChk.Checked;
        }

        /// <summary>
        /// Unlike VesselType, this returns the wrapper without first applying the UI.
        /// </summary>
        public VesselStateScanPatternValidSwellsWrapper VesselWrapper
        {
            get {return _vesselTypeWrapper; }
        }

        /// <summary>
        /// Holds designer components and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The decimal arrays use the decimal bits format: a scale of 65536 means
        /// one decimal place, 131072 means two, and -2147483648 sets the sign. So offsets range
        /// from -1000 to 1000 in steps of 0.1, sector width and height from 0.01 to 100 in steps of
        /// 0.01, rows and columns from 1 to 100, and percentage viewable from 5 to 95 in steps of
        /// 5, defaulting to 10. _imgSiteEngineCheck is disabled and hidden.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._scnPatternsChk = new DevExpress.XtraEditors.CheckEdit();
            this._imgSiteEngineCheck = new DevExpress.XtraEditors.CheckEdit();
            this._imagesPerSwellCombo = new Solletra.Win.Controls.SnComboBoxEdit();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.cbxUpdateScanPattern = new DevExpress.XtraEditors.CheckEdit();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this._nudPercetageViewable = new DevExpress.XtraEditors.SpinEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this._nudOffsetY = new DevExpress.XtraEditors.SpinEdit();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this._nudOffsetX = new DevExpress.XtraEditors.SpinEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this._nudSectorHeight = new DevExpress.XtraEditors.SpinEdit();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this._nudSectorWidth = new DevExpress.XtraEditors.SpinEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this._nudSectorRows = new DevExpress.XtraEditors.SpinEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this._nudSectorColumns = new DevExpress.XtraEditors.SpinEdit();
            this._magLabel = new DevExpress.XtraEditors.LabelControl();
            this._availableCheck = new DevExpress.XtraEditors.CheckEdit();
            this._copyToCombo = new Solletra.Win.Controls.SnComboBoxEdit();
            this._copyToBtn = new DevExpress.XtraEditors.SimpleButton();
            this.cbxAdjustSizeInSectors = new DevExpress.XtraEditors.CheckEdit();
            this.cbxAdjustSectorSize = new DevExpress.XtraEditors.CheckEdit();
            this._spImagesPerSwellNud = new DevExpress.XtraEditors.SpinEdit();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this._scnPatternsChk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._imgSiteEngineCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._imagesPerSwellCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxUpdateScanPattern.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudPercetageViewable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudOffsetY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudOffsetX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudSectorHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudSectorWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudSectorRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudSectorColumns.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._availableCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._copyToCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAdjustSizeInSectors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAdjustSectorSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spImagesPerSwellNud.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _scnPatternsChk
            // 
            this._scnPatternsChk.Location = new System.Drawing.Point(329, 9);
            this._scnPatternsChk.Name = "_scnPatternsChk";
            this._scnPatternsChk.Properties.AutoWidth = true;
            this._scnPatternsChk.Properties.Caption = "Scan Pattern";
            this._scnPatternsChk.Size = new System.Drawing.Size(84, 19);
            this._scnPatternsChk.TabIndex = 48;
            this._scnPatternsChk.CheckedChanged += new System.EventHandler(this._scnPatternsChk_CheckedChanged);
            // 
            // _imgSiteEngineCheck
            // 
            this._imgSiteEngineCheck.Enabled = false;
            this._imgSiteEngineCheck.Location = new System.Drawing.Point(586, 8);
            this._imgSiteEngineCheck.Name = "_imgSiteEngineCheck";
            this._imgSiteEngineCheck.Properties.AutoWidth = true;
            this._imgSiteEngineCheck.Properties.Caption = "UseImageSiteEngine";
            this._imgSiteEngineCheck.Size = new System.Drawing.Size(120, 19);
            this._imgSiteEngineCheck.TabIndex = 47;
            this._imgSiteEngineCheck.Visible = false;
            // 
            // _imagesPerSwellCombo
            // 
            this._imagesPerSwellCombo.EditValue = "20X";
            this._imagesPerSwellCombo.Location = new System.Drawing.Point(148, 43);
            this._imagesPerSwellCombo.Name = "_imagesPerSwellCombo";
            this._imagesPerSwellCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._imagesPerSwellCombo.Size = new System.Drawing.Size(56, 20);
            this._imagesPerSwellCombo.TabIndex = 46;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(210, 51);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(91, 13);
            this.label9.TabIndex = 44;
            this.label9.Text = "Images per Sector ";
            // 
            // cbxUpdateScanPattern
            // 
            this.cbxUpdateScanPattern.EditValue = true;
            this.cbxUpdateScanPattern.Location = new System.Drawing.Point(329, 32);
            this.cbxUpdateScanPattern.Name = "cbxUpdateScanPattern";
            this.cbxUpdateScanPattern.Properties.Caption = "Auto Update Scan Pattern";
            this.cbxUpdateScanPattern.Size = new System.Drawing.Size(160, 19);
            this.cbxUpdateScanPattern.TabIndex = 43;
            // 
            // label7
            // 
            this.label7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label7.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.label7.Location = new System.Drawing.Point(212, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 13);
            this.label7.TabIndex = 42;
            this.label7.Text = "Percentage Viewable";
            // 
            // _nudPercetageViewable
            // 
            this._nudPercetageViewable.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this._nudPercetageViewable.Location = new System.Drawing.Point(148, 9);
            this._nudPercetageViewable.Name = "_nudPercetageViewable";
            this._nudPercetageViewable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._nudPercetageViewable.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this._nudPercetageViewable.Properties.Mask.EditMask = "G2";
            this._nudPercetageViewable.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._nudPercetageViewable.Properties.MaxValue = new decimal(new int[] {
            95,
            0,
            0,
            0});
            this._nudPercetageViewable.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this._nudPercetageViewable.Size = new System.Drawing.Size(56, 20);
            this._nudPercetageViewable.TabIndex = 41;
            // 
            // label5
            // 
            this.label5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.label5.Location = new System.Drawing.Point(208, 114);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 13);
            this.label5.TabIndex = 40;
            this.label5.Text = "OffsetY";
            // 
            // _nudOffsetY
            // 
            this._nudOffsetY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._nudOffsetY.Location = new System.Drawing.Point(148, 110);
            this._nudOffsetY.Name = "_nudOffsetY";
            this._nudOffsetY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._nudOffsetY.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this._nudOffsetY.Properties.Mask.EditMask = "G2";
            this._nudOffsetY.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._nudOffsetY.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this._nudOffsetY.Properties.MinValue = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this._nudOffsetY.Size = new System.Drawing.Size(56, 20);
            this._nudOffsetY.TabIndex = 39;
            // 
            // label6
            // 
            this.label6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label6.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.label6.Location = new System.Drawing.Point(208, 82);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 13);
            this.label6.TabIndex = 38;
            this.label6.Text = "Offset X";
            // 
            // _nudOffsetX
            // 
            this._nudOffsetX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._nudOffsetX.Location = new System.Drawing.Point(148, 78);
            this._nudOffsetX.Name = "_nudOffsetX";
            this._nudOffsetX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._nudOffsetX.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this._nudOffsetX.Properties.Mask.EditMask = "G2";
            this._nudOffsetX.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._nudOffsetX.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this._nudOffsetX.Properties.MinValue = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this._nudOffsetX.Size = new System.Drawing.Size(56, 20);
            this._nudOffsetX.TabIndex = 37;
            // 
            // label3
            // 
            this.label3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.label3.Location = new System.Drawing.Point(64, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 36;
            this.label3.Text = "Sector Height";
            // 
            // _nudSectorHeight
            // 
            this._nudSectorHeight.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._nudSectorHeight.Location = new System.Drawing.Point(3, 110);
            this._nudSectorHeight.Name = "_nudSectorHeight";
            this._nudSectorHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._nudSectorHeight.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._nudSectorHeight.Properties.Mask.EditMask = "G2";
            this._nudSectorHeight.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._nudSectorHeight.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._nudSectorHeight.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._nudSectorHeight.Size = new System.Drawing.Size(56, 20);
            this._nudSectorHeight.TabIndex = 35;
            // 
            // label4
            // 
            this.label4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.label4.Location = new System.Drawing.Point(64, 82);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 34;
            this.label4.Text = "Sector Width";
            // 
            // _nudSectorWidth
            // 
            this._nudSectorWidth.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._nudSectorWidth.Location = new System.Drawing.Point(3, 78);
            this._nudSectorWidth.Name = "_nudSectorWidth";
            this._nudSectorWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._nudSectorWidth.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._nudSectorWidth.Properties.Mask.EditMask = "G2";
            this._nudSectorWidth.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._nudSectorWidth.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._nudSectorWidth.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._nudSectorWidth.Size = new System.Drawing.Size(56, 20);
            this._nudSectorWidth.TabIndex = 33;
            // 
            // label2
            // 
            this.label2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.label2.Location = new System.Drawing.Point(64, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 32;
            this.label2.Text = "Sector Rows";
            // 
            // _nudSectorRows
            // 
            this._nudSectorRows.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nudSectorRows.Location = new System.Drawing.Point(3, 41);
            this._nudSectorRows.Name = "_nudSectorRows";
            this._nudSectorRows.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._nudSectorRows.Properties.Mask.EditMask = "G0";
            this._nudSectorRows.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._nudSectorRows.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._nudSectorRows.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nudSectorRows.Size = new System.Drawing.Size(55, 20);
            this._nudSectorRows.TabIndex = 31;
            // 
            // label1
            // 
            this.label1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.label1.Location = new System.Drawing.Point(64, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 30;
            this.label1.Text = "Sector Columns";
            // 
            // _nudSectorColumns
            // 
            this._nudSectorColumns.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nudSectorColumns.Location = new System.Drawing.Point(3, 9);
            this._nudSectorColumns.Name = "_nudSectorColumns";
            this._nudSectorColumns.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._nudSectorColumns.Properties.Mask.EditMask = "G0";
            this._nudSectorColumns.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._nudSectorColumns.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._nudSectorColumns.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._nudSectorColumns.Size = new System.Drawing.Size(55, 20);
            this._nudSectorColumns.TabIndex = 29;
            // 
            // _magLabel
            // 
            this._magLabel.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._magLabel.Location = new System.Drawing.Point(512, 54);
            this._magLabel.Name = "_magLabel";
            this._magLabel.Size = new System.Drawing.Size(44, 16);
            this._magLabel.TabIndex = 49;
            this._magLabel.Text = "label8";
            // 
            // _availableCheck
            // 
            this._availableCheck.Location = new System.Drawing.Point(329, 94);
            this._availableCheck.Name = "_availableCheck";
            this._availableCheck.Properties.AutoWidth = true;
            this._availableCheck.Properties.Caption = "Available";
            this._availableCheck.Size = new System.Drawing.Size(65, 19);
            this._availableCheck.TabIndex = 50;
            // 
            // _copyToCombo
            // 
            this._copyToCombo.Location = new System.Drawing.Point(405, 114);
            this._copyToCombo.Name = "_copyToCombo";
            this._copyToCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._copyToCombo.Size = new System.Drawing.Size(53, 20);
            this._copyToCombo.TabIndex = 51;
            // 
            // _copyToBtn
            // 
            this._copyToBtn.Location = new System.Drawing.Point(324, 114);
            this._copyToBtn.Name = "_copyToBtn";
            this._copyToBtn.Size = new System.Drawing.Size(75, 23);
            this._copyToBtn.TabIndex = 52;
            this._copyToBtn.Text = "Copy To...";
            this._copyToBtn.Click += new System.EventHandler(this._copyToBtn_Click);
            // 
            // cbxAdjustSizeInSectors
            // 
            this.cbxAdjustSizeInSectors.EditValue = true;
            this.cbxAdjustSizeInSectors.Location = new System.Drawing.Point(329, 73);
            this.cbxAdjustSizeInSectors.Name = "cbxAdjustSizeInSectors";
            this.cbxAdjustSizeInSectors.Properties.Caption = "Adjust Sector Rows, Columns";
            this.cbxAdjustSizeInSectors.Size = new System.Drawing.Size(178, 19);
            this.cbxAdjustSizeInSectors.TabIndex = 53;
            // 
            // cbxAdjustSectorSize
            // 
            this.cbxAdjustSectorSize.EditValue = true;
            this.cbxAdjustSectorSize.Location = new System.Drawing.Point(329, 54);
            this.cbxAdjustSectorSize.Name = "cbxAdjustSectorSize";
            this.cbxAdjustSectorSize.Properties.Caption = "Adjust Sector Size";
            this.cbxAdjustSectorSize.Size = new System.Drawing.Size(160, 19);
            this.cbxAdjustSectorSize.TabIndex = 54;
            // 
            // _spImagesPerSwellNud
            // 
            this._spImagesPerSwellNud.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._spImagesPerSwellNud.Enabled = false;
            this._spImagesPerSwellNud.Location = new System.Drawing.Point(423, 6);
            this._spImagesPerSwellNud.Name = "_spImagesPerSwellNud";
            this._spImagesPerSwellNud.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._spImagesPerSwellNud.Size = new System.Drawing.Size(34, 20);
            this._spImagesPerSwellNud.TabIndex = 55;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(459, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(81, 13);
            this.label8.TabIndex = 56;
            this.label8.Text = "Images Per Swell";
            // 
            // SectorMagnificationControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.label8);
            this.Controls.Add(this._spImagesPerSwellNud);
            this.Controls.Add(this.cbxAdjustSectorSize);
            this.Controls.Add(this.cbxAdjustSizeInSectors);
            this.Controls.Add(this._copyToBtn);
            this.Controls.Add(this._copyToCombo);
            this.Controls.Add(this._availableCheck);
            this.Controls.Add(this._magLabel);
            this.Controls.Add(this._scnPatternsChk);
            this.Controls.Add(this._imgSiteEngineCheck);
            this.Controls.Add(this._imagesPerSwellCombo);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cbxUpdateScanPattern);
            this.Controls.Add(this.label7);
            this.Controls.Add(this._nudPercetageViewable);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._nudOffsetY);
            this.Controls.Add(this.label6);
            this.Controls.Add(this._nudOffsetX);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._nudSectorHeight);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._nudSectorWidth);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._nudSectorRows);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._nudSectorColumns);
            this.Name = "SectorMagnificationControl";
            this.Size = new System.Drawing.Size(580, 146);
            ((System.ComponentModel.ISupportInitialize)(this._scnPatternsChk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._imgSiteEngineCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._imagesPerSwellCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxUpdateScanPattern.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudPercetageViewable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudOffsetY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudOffsetX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudSectorHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudSectorWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudSectorRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudSectorColumns.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._availableCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._copyToCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAdjustSizeInSectors.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAdjustSectorSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spImagesPerSwellNud.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Editors created by InitializeComponent; the handlers and ApplyUiToVesselType read and
        /// write their values.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit _scnPatternsChk;
        private DevExpress.XtraEditors.CheckEdit _imgSiteEngineCheck;
        private Solletra.Win.Controls.SnComboBoxEdit _imagesPerSwellCombo;
        private DevExpress.XtraEditors.LabelControl label9;
        private DevExpress.XtraEditors.CheckEdit cbxUpdateScanPattern;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.SpinEdit _nudPercetageViewable;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.SpinEdit _nudOffsetY;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.SpinEdit _nudOffsetX;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.SpinEdit _nudSectorHeight;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.SpinEdit _nudSectorWidth;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.SpinEdit _nudSectorRows;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.SpinEdit _nudSectorColumns;
        private DevExpress.XtraEditors.LabelControl _magLabel;
        private DevExpress.XtraEditors.CheckEdit _availableCheck;
        private Solletra.Win.Controls.SnComboBoxEdit _copyToCombo;
        private DevExpress.XtraEditors.SimpleButton _copyToBtn;
        private DevExpress.XtraEditors.CheckEdit cbxAdjustSizeInSectors;
        private DevExpress.XtraEditors.CheckEdit cbxAdjustSectorSize;
        private DevExpress.XtraEditors.SpinEdit _spImagesPerSwellNud;
        private DevExpress.XtraEditors.LabelControl label8;
    }
}
