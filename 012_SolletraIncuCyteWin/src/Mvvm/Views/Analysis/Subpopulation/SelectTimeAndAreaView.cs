/*
 * A wizard step in which the user picks scan times and wells for a subpopulation analysis. The
 * constructor takes the view model from the MVVM context, binds the open-ended checkbox and the
 * well label, and wires the control events. On first activation the view loads the vessel, scan
 * scope and scan times from the view model's Manager, and builds a per-scan pattern set. Each
 * change to the time selection pushes the selected times to the view model and recomputes which
 * sectors can be picked, dropping picked wells that are no longer available. Well picks go
 * straight to the view model.
 */
#region Using Directives

using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.VesselWares.Drawing;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;
using Solletra.Win.Controls;

#endregion

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    /// <summary>
    /// A view for configuring sampling times and area soon after the result channel selection step.
    /// </summary>
    [ViewType("Analysis.Subpopulation.SelectTimeAndArea")]
    public class SelectTimeAndAreaView : SelectTimeAndAreaViewViewBase
    {
        private ToolTip _tt = new ToolTip(); // Tool tips for the select all/deselect all buttons.
        /// <summary>
        /// Set false at the end of the first OnActivateView, so later activations keep the user's
        /// selections instead of reloading.
        /// </summary>
        private bool _firstLoad = true;

        /// <summary>
        /// Pairs each job scan time with its scan pattern. It is built in OnActivateView before the
        /// picker is loaded, and UpdateScanPattern reads it on every time-selection change.
        /// </summary>
        private TimeRangeScanPatternSet ScanPatternsByScan;

        public SelectTimeAndAreaView()
        {
            InitializeProperties();

            ViewModel = _mvvmContext.GetViewModel<SelectTimeAndAreaViewModel>();
            _mvvmContext.RegisterService(this);
            var fluentApi = _mvvmContext.OfType<SelectTimeAndAreaViewModel>();
            InitializeBindings(fluentApi);
            _mvvmContext.RegisterService(this);

            _selectAllBtn.Click += _selectAllBtn_Click;
            _deSelectAllBtn.Click += _deSelectAllBtn_Click;

            // These runtime colors replace the designer's defaults for the sector selector.
            _sectorSelector.ScanPatternColor = IncuCyteWinConstants.VesselColors.ScanPattern;
            _sectorSelector.SelectedSectorColor = IncuCyteWinConstants.VesselColors.SelectedSector;
            _sectorSelector.VesselColor = IncuCyteWinConstants.VesselColors.Vessel;
            _sectorSelector.VesselLabelColor = IncuCyteWinConstants.VesselColors.VesselLabel;
            _sectorSelector.VesselOutlineColor = IncuCyteWinConstants.VesselColors.VesselOutline;

            _tt.SetToolTip(_deSelectAllBtn, "Deselect all scans");
            _tt.SetToolTip(_selectAllBtn, "Select all scans");

            _sectorSelector.SelectedSwellsChanged += _sectorSelector_SelectedSwellsChanged;

            _DateTimePicker.SelectionChanged += _DateTimePicker_SelectedTimeChanged;
        }

        #region Properties

        private void InitializeProperties()
        {
            // Disabled, so the checkbox only displays the view model's IsOpenEnded value and the
            // user cannot toggle it.
            _openEndedCheckEdit.Enabled = false;
        }

        #endregion Properties

        #region Bindings
        private void InitializeBindings(MVVMContextFluentAPI<SelectTimeAndAreaViewModel> fluentApi)
        {
            fluentApi.SetBinding(_openEndedCheckEdit, f => f.Checked, vm => vm.IsOpenEnded);
            // Checked and Visible are bound to the same value, so the box appears only when the
            // job is open-ended, and then it is always ticked.
            fluentApi.SetBinding(_openEndedCheckEdit, f => f.Visible, vm => vm.IsOpenEnded);
            fluentApi.SetBinding(_selectSwellLabelControl, f => f.Text, vm => vm.SelectSwellsText);
        }



        #endregion Bindings

        #region View Logic
        private void _DateTimePicker_SelectedTimeChanged()
        {
            // ToList copies the picker's current selection into a new list before it is given to
            // the view model. The available wells are then recomputed.
            ViewModel.SelectedScanDateTimes = _DateTimePicker.SelectedScanDateTimes.ToList();
            UpdateScanPattern();
        }

        private void _sectorSelector_SelectedSwellsChanged(object sender, EventArgs e)
        {
            ViewModel.SelectedSwells = _sectorSelector.SelectedSwells;
        }

        private void _deSelectAllBtn_Click(object sender, EventArgs e)
        {
            _DateTimePicker.DeSelectAll();
        }

        private void _selectAllBtn_Click(object sender, EventArgs e)
        {
            _DateTimePicker.SelectAll();
        }

        protected override void OnActivateView()
        {
            base.OnActivateView();
            if (!_firstLoad)
                return;


            // Loading the time point control is only dependent on the selected vessel.
            var scanVessel = ViewModel.Manager.DvApi.GetScanVessel(ViewModel.Manager.ScanVessel.ID(), ViewModel.Manager.Job.ScanDateTimes.First());
            _sectorSelector.Vessel = scanVessel;
            var firstScanTime = ViewModel.Manager.DvApi.VesselFirstScannedAt(scanVessel);

            // Until any time is selected, the selector offers every sector of the job's scope
            // pattern.
            _sectorSelector.ScanPatternOverride = ViewModel.Manager.Job.ScopeScanPattern;

            _sectorSelector.AvailableSectors.Clear();
            _sectorSelector.AvailableSectors.AddRange(ViewModel.Manager.Job.ScopeScanPattern.Swells);


            var dtsp = ViewModel.Manager.Job.ScanDateTimes;
            var ScanPatternTimes = ViewModel.Manager.Job.ScanDateTimes.Select(x => CreateDateTimeScanPatternPair(x));
            ScanPatternsByScan = new TimeRangeScanPatternSet(ScanPatternTimes);

            try
            {
                // The picker is hidden while it is filled. The finally block shows it again and
                // clears _firstLoad even if loading throws, so a failed load is not retried on the
                // next activation.
                _DateTimePicker.Visible = false;
                _DateTimePicker.LoadContext(dtsp, firstScanTime, null);
                // The step starts with no scans selected.
                _DateTimePicker.DeSelectAll();
                _DateTimePicker.ScrollToTop();
            }
            finally
            {
                _DateTimePicker.Visible = true;
                _firstLoad = false;
            }
        }

        private DateTimeScanPatternPair CreateDateTimeScanPatternPair(ScanDateTime sdt)
        {
            // Wraps the job's pattern at this scan time in a ScanPatternState and keys it by the
            // scan's DateTime.
            return new DateTimeScanPatternPair(sdt.ToDateTime(), new ScanPatternState(ViewModel.Manager.Job.ScanPattern(sdt)));
        }

        private void UpdateScanPattern()
        {
            var selected = _DateTimePicker.SelectedScanDateTimes.ToList();
            // Sorted ascending by ScanDateTime before the job type computes pattern options. For
            // example, picks made as 3, 1, 2 are passed in as 1, 2, 3.
            selected.Sort(delegate (ScanDateTime x, ScanDateTime y)
            {
                return x.CompareTo(y);
            });

            if (selected.Any())
            {
                var options = JobTypeCode.SubPopGating.ToJobType().GetNewJobScanPatternOptions(ScanPatternsByScan, selected);
                UpdateSwellSelectorControl(options);
            }
            else
            {
                // With nothing selected, the set's maximum pattern is requested with
                // DateTime.MinValue as the time.
                var options = ScanPatternsByScan.MaximumScanPattern(new ScanDateTime(DateTime.MinValue));
                UpdateSwellSelectorControl(options);
            }
        }

        /// <summary>
        /// Replaces the sectors the user can pick. A null pattern clears both the available and the
        /// selected wells. Otherwise the available sectors are swapped for the pattern's swells,
        /// and only the selected wells still present are kept. For example, if A1 and B2 are
        /// selected and the new pattern holds A1 and C3, the selection becomes A1.
        /// </summary>
        private void UpdateSwellSelectorControl(ScanPattern scanPattern)
        {
            if (scanPattern != null)
            {
                _sectorSelector.AvailableSectors.Clear();
                _sectorSelector.ScanPatternOverride = scanPattern;
                _sectorSelector.AvailableSectors.AddRange(scanPattern.Swells);
                _sectorSelector.SelectedSwells.RemoveAll(s => !_sectorSelector.AvailableSectors.Contains(s));
            }
            else
            {
                _sectorSelector.AvailableSectors.Clear();
                _sectorSelector.SelectedSwells.Clear();
            }

            // Forces a repaint, because the lists were changed in place.
            _sectorSelector.Invalidate();
        }

        #endregion View Logic

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // The components container owns the MVVM context created in InitializeComponent, so
            // disposing it also disposes that context.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion Dispose
        #region Properties

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectTimeAndAreaView));
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this._layoutTable = new Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls.WizardTableLayout();
            this._timesPanel = new DevExpress.XtraEditors.PanelControl();
            this._openEndedCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._DateTimePicker = new Solletra.IncuCyte.Win.Controls.SnDateTimePicker();
            this._selectScansLabel = new DevExpress.XtraEditors.LabelControl();
            this._deSelectAllBtn = new System.Windows.Forms.Button();
            this._selectAllBtn = new System.Windows.Forms.Button();
            this._swellPanel = new DevExpress.XtraEditors.PanelControl();
            this._selectSwellLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._sectorSelector = new Solletra.IncuCyte.Win.VesselSwellSelectionControl();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            this._layoutTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._timesPanel)).BeginInit();
            this._timesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._openEndedCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._swellPanel)).BeginInit();
            this._swellPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sectorSelector)).BeginInit();
            this.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation.SelectTimeAndAreaViewModel);
            // 
            // _layoutTable
            // 
            this._layoutTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._layoutTable.ColumnCount = 2;
            this._layoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 265F));
            this._layoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._layoutTable.Controls.Add(this._timesPanel, 0, 0);
            this._layoutTable.Controls.Add(this._swellPanel, 1, 0);
            this._layoutTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutTable.Location = new System.Drawing.Point(0, 0);
            this._layoutTable.Name = "_layoutTable";
            this._layoutTable.RowCount = 2;
            this._layoutTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._layoutTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this._layoutTable.Size = new System.Drawing.Size(827, 600);
            this._layoutTable.TabIndex = 10;
            // 
            // _timesPanel
            // 
            this._timesPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._timesPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._timesPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._timesPanel.Controls.Add(this._openEndedCheckEdit);
            this._timesPanel.Controls.Add(this._DateTimePicker);
            this._timesPanel.Controls.Add(this._selectScansLabel);
            this._timesPanel.Controls.Add(this._deSelectAllBtn);
            this._timesPanel.Controls.Add(this._selectAllBtn);
            this._timesPanel.Location = new System.Drawing.Point(3, 3);
            this._timesPanel.Name = "_timesPanel";
            this._layoutTable.SetRowSpan(this._timesPanel, 2);
            this._timesPanel.Size = new System.Drawing.Size(259, 594);
            this._timesPanel.TabIndex = 0;
            // 
            // _openEndedCheckEdit
            // 
            this._openEndedCheckEdit.Location = new System.Drawing.Point(94, 43);
            this._openEndedCheckEdit.Name = "_openEndedCheckEdit";
            this._openEndedCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._openEndedCheckEdit.Properties.Appearance.Options.UseFont = true;
            this._openEndedCheckEdit.Properties.Caption = "Analyze Future Scans";
            this._openEndedCheckEdit.Properties.PictureChecked = ((System.Drawing.Image)(resources.GetObject("_openEndedCheckEdit.Properties.PictureChecked")));
            this._openEndedCheckEdit.Properties.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("_openEndedCheckEdit.Properties.PictureUnchecked")));
            this._openEndedCheckEdit.ShowToolTips = false;
            this._openEndedCheckEdit.Size = new System.Drawing.Size(166, 20);
            this._openEndedCheckEdit.TabIndex = 20;
            // 
            // _DateTimePicker
            // 
            this._DateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._DateTimePicker.IsMultiSelect = true;
            this._DateTimePicker.Location = new System.Drawing.Point(6, 75);
            this._DateTimePicker.Name = "_DateTimePicker";
            this._DateTimePicker.PickerMode = Solletra.IncuCyte.Win.Controls.DateTimePickerMode.List;
            this._DateTimePicker.Size = new System.Drawing.Size(248, 514);
            this._DateTimePicker.TabIndex = 16;
            // 
            // _selectScansLabel
            // 
            this._selectScansLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this._selectScansLabel.Appearance.Options.UseFont = true;
            this._selectScansLabel.Location = new System.Drawing.Point(6, 14);
            this._selectScansLabel.Name = "_selectScansLabel";
            this._selectScansLabel.Size = new System.Drawing.Size(82, 16);
            this._selectScansLabel.TabIndex = 19;
            this._selectScansLabel.Text = "Select Scans";
            // 
            // _deSelectAllBtn
            // 
            this._deSelectAllBtn.FlatAppearance.BorderSize = 0;
            this._deSelectAllBtn.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this._deSelectAllBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this._deSelectAllBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._deSelectAllBtn.Image = global::Solletra.IncuCyte.Win.Properties.Resources.alignjustify_32x32;
            this._deSelectAllBtn.Location = new System.Drawing.Point(51, 37);
            this._deSelectAllBtn.Name = "_deSelectAllBtn";
            this._deSelectAllBtn.Size = new System.Drawing.Size(37, 32);
            this._deSelectAllBtn.TabIndex = 18;
            // 
            // _selectAllBtn
            // 
            this._selectAllBtn.FlatAppearance.BorderSize = 0;
            this._selectAllBtn.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this._selectAllBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this._selectAllBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._selectAllBtn.Image = global::Solletra.IncuCyte.Win.Properties.Resources.alignjustify_selected_32x32;
            this._selectAllBtn.Location = new System.Drawing.Point(6, 37);
            this._selectAllBtn.Name = "_selectAllBtn";
            this._selectAllBtn.Size = new System.Drawing.Size(39, 32);
            this._selectAllBtn.TabIndex = 17;
            // 
            // _swellPanel
            // 
            this._swellPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._swellPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._swellPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._swellPanel.Controls.Add(this._selectSwellLabelControl);
            this._swellPanel.Controls.Add(this._sectorSelector);
            this._swellPanel.Location = new System.Drawing.Point(268, 3);
            this._swellPanel.Name = "_swellPanel";
            this._swellPanel.Size = new System.Drawing.Size(556, 547);
            this._swellPanel.TabIndex = 1;
            // 
            // _selectSwellLabelControl
            // 
            this._selectSwellLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this._selectSwellLabelControl.Appearance.Options.UseFont = true;
            this._selectSwellLabelControl.Location = new System.Drawing.Point(3, 14);
            this._selectSwellLabelControl.Name = "_selectSwellLabelControl";
            this._selectSwellLabelControl.Size = new System.Drawing.Size(79, 16);
            this._selectSwellLabelControl.TabIndex = 121;
            this._selectSwellLabelControl.Text = "Select Wells";
            // 
            // _sectorSelector
            // 
            this._sectorSelector.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._sectorSelector.BirdsEye = ((System.Drawing.RectangleF)(resources.GetObject("_sectorSelector.BirdsEye")));
            this._sectorSelector.IsScanPatternManagerUse = false;
            this._sectorSelector.Location = new System.Drawing.Point(2, 75);
            this._sectorSelector.Name = "_sectorSelector";
            this._sectorSelector.ScanPatternColor = System.Drawing.Color.Empty;
            this._sectorSelector.ScanPatternOutlineColor = System.Drawing.Color.Empty;
            this._sectorSelector.ScanPatternOverride = null;
            this._sectorSelector.ScanPatternOverrideImageSites = null;
            this._sectorSelector.SelectedSectorColor = System.Drawing.Color.Khaki;
            this._sectorSelector.ShowRightClickContextMenu = true;
            this._sectorSelector.Size = new System.Drawing.Size(551, 470);
            this._sectorSelector.SwellFillColor = System.Drawing.Color.Empty;
            this._sectorSelector.SwellOutlineColor = System.Drawing.Color.Empty;
            this._sectorSelector.TabIndex = 120;
            this._sectorSelector.TabStop = false;
            this._sectorSelector.Tooltip = "Left-click to toggle individual sectors or wells.  Right-click for more options.";
            this._sectorSelector.VesselColor = System.Drawing.Color.PapayaWhip;
            this._sectorSelector.VesselFillType = Solletra.IncuCyte.Models.Domain.VesselWares.Drawing.VesselTypeFillType.Solid;
            this._sectorSelector.VesselGradientBrush = null;
            this._sectorSelector.VesselHatchBrush = null;
            this._sectorSelector.VesselLabelColor = System.Drawing.Color.Black;
            this._sectorSelector.VesselOutlineColor = System.Drawing.Color.Black;
            this._sectorSelector.VesselTextureBitmap = null;
            // 
            // SelectTimeAndAreaView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._layoutTable);
            this.Name = "SelectTimeAndAreaView";
            this.Size = new System.Drawing.Size(827, 600);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            this._layoutTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._timesPanel)).EndInit();
            this._timesPanel.ResumeLayout(false);
            this._timesPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._openEndedCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._swellPanel)).EndInit();
            this._swellPanel.ResumeLayout(false);
            this._swellPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sectorSelector)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Fields

        /// <summary>
        /// Created in InitializeComponent and handed to the MVVMContext constructor. It is disposed
        /// in Dispose.
        /// </summary>
        private IContainer components;

        private MVVMContext _mvvmContext;

        private WizardTableLayout _layoutTable;
        private PanelControl _timesPanel;
        /// <summary>
        /// A multi-select list of scan times; its SelectionChanged event drives UpdateScanPattern.
        /// </summary>
        private Controls.SnDateTimePicker _DateTimePicker;
        private DevExpress.XtraEditors.LabelControl _selectScansLabel;
        private Button _deSelectAllBtn;
        private Button _selectAllBtn;
        private PanelControl _swellPanel;
        /// <summary>
        /// Draws the vessel. Its AvailableSectors and SelectedSwells lists are rewritten in place
        /// by UpdateSwellSelectorControl.
        /// </summary>
        private VesselSwellSelectionControl _sectorSelector;
        private DevExpress.XtraEditors.LabelControl _selectSwellLabelControl;

        private Solletra.Win.Controls.SnCheckEdit _openEndedCheckEdit;

        #endregion Fields

        #endregion Properties
    }

    /// <summary>
    /// Intermediate base class binding <see cref="SelectTimeAndAreaView"/> to its view model type.
    /// </summary>
    public class SelectTimeAndAreaViewViewBase : IcControlViewBase<SelectTimeAndAreaViewModel>
    {
    }
}
