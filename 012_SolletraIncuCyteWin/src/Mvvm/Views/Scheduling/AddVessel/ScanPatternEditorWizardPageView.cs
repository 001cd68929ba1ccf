/*
 * Hosts a wizard page where the user picks which swells of a vessel to scan and how many images to
 * take per swell, and it shows an estimated scan duration. The constructor wires control events
 * and gets ScanPatternEditorWizardPageViewModel from the MVVM context. It then registers the view
 * as that context's IScanPatternEditorService and binds properties and the sample-pattern command.
 * Selection changes in the swell control go to the view model through SetSelectedSwells.
 * UpdateSwellSelector rebuilds the control's available and selected swells from the view model's
 * vessel and modified pattern. OnActivateView refreshes the image-count choices, captions and
 * colours each time the page is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Client.Mvvm.Services.Scheduling;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel
{
    [ViewType("Scheduling.AddVessel.ScanPatternEditor")]
    public class ScanPatternEditorWizardPageView : ScanPatternEditorWizardPageViewBase, IScanPatternEditorService
    {
        #region Constants

        /// <summary>
        /// Shown on hover only while the page's top-level control contains focus; see the
        /// MouseHover handler.
        /// </summary>
        private const String ScanPatternTooltip = "Left-click to change pattern. Right-click for more options.";

        #endregion

        #region Member Variables

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created with the components container in InitializeComponent, so disposing components in
        /// Dispose also releases it.
        /// </summary>
        private MVVMContext _mvvmContext;
        private Solletra.Win.Controls.SnLayoutControl _layoutControl;
        private LayoutControlGroup _rootLayoutControlGroup;
        private VesselSwellSelectionControl _vesselSwellSelectionControl;
        private Solletra.Win.Controls.SnComboBoxEdit _imageCountComboBoxEdit;
        private LabelControl _scanDurationLabelControl;
        private LayoutControlItem _swellSelectorLayoutControlItem;
        private LayoutControlItem _imageCountLayoutControlItem;
        private LayoutControlItem _scanDurationLayoutControlItem;
        private Solletra.Win.Controls.SnSimpleButton _useSamplePatternSimpleButton;
        private LayoutControlItem _useSamplePatternLayoutControlItem;
        private LayoutControlGroup _bottomLayoutControlGroup;

        #endregion

        #region Construction and Destruction

        public ScanPatternEditorWizardPageView()
        {
            InitializeStyles();
            InitializeProperties();
            InitializeEventing();

            // The event handlers, UpdateVesselSwellSelector and OnActivateView all read this
            // ViewModel reference, so it must be set before any of them runs.
            ViewModel = _mvvmContext.GetViewModel<ScanPatternEditorWizardPageViewModel>();
            // Registering the view puts it in the MVVM context as its IScanPatternEditorService,
            // which is how UpdateSwellSelector is reached.
            _mvvmContext.RegisterService(this);
            var fluentApi = _mvvmContext.OfType<ScanPatternEditorWizardPageViewModel>();
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
            // Set after binding, and it replaces the false value the designer assigns to the
            // control.
            _vesselSwellSelectionControl.IsScanPatternManagerUse = true;
        }

        #endregion

        #region Methods

        #region Initialization

        private void InitializeStyles()
        {
            _imageCountComboBoxEdit.ApplyStandardLookAndFeel();
            _useSamplePatternSimpleButton.ApplyStandardLookAndFeel(_useSamplePatternLayoutControlItem, true);
            // OnActivateView replaces some of these colours on every activation:
            // SelectedSectorColor becomes empty and ScanPatternColor becomes the active colour.
            _vesselSwellSelectionControl.ScanPatternColor = IncuCyteWinConstants.VesselColors.ScanPatternSelected;
            _vesselSwellSelectionControl.ScanPatternOutlineColor = IncuCyteWinConstants.VesselColors.ScanPatternOutline;
            _vesselSwellSelectionControl.SelectedSectorColor = IncuCyteWinConstants.VesselColors.SelectedSector;
            _vesselSwellSelectionControl.VesselColor = IncuCyteWinConstants.VesselColors.Vessel;
            _vesselSwellSelectionControl.VesselLabelColor = IncuCyteWinConstants.VesselColors.VesselLabel;
            _vesselSwellSelectionControl.VesselOutlineColor = IncuCyteWinConstants.VesselColors.VesselOutline;
        }

        private void InitializeProperties()
        {
        }

        private void InitializeEventing()
        {
            _vesselSwellSelectionControl.MouseHover += _vesselSwellSelectionControl_MouseHover;
            _vesselSwellSelectionControl.SelectedSwellsChanged += _vesselSwellSelectionControl_SelectedSwellsChanged;
        }

        private void InitializeBindings(MVVMContextFluentAPI<ScanPatternEditorWizardPageViewModel> fluentApi)
        {
            fluentApi.SetBinding(_vesselSwellSelectionControl, v => v.Vessel, vm => vm.Vessel);
            // LayoutVisibilityConvertor.FromBoolean turns CanSetImageCount into the image-count
            // layout item's visibility.
            fluentApi.SetBinding(_imageCountLayoutControlItem, l => l.Visibility, vm => vm.CanSetImageCount, LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_imageCountComboBoxEdit, c => c.EditValue, vm => vm.ImagesPerSwell);
            // Formats the duration for display; for example, a ScanDuration of 12 becomes "12 min
            // (estimated)".
            fluentApi.SetBinding(_scanDurationLabelControl, l => l.Text, vm => vm.ScanDuration, s => $"{s} min (estimated)");
        }

        private void BindCommands(MVVMContextFluentAPI<ScanPatternEditorWizardPageViewModel> fluentApi)
        {
            fluentApi.BindCommand(_useSamplePatternSimpleButton, vm => vm.UseSamplePattern());
        }

        #endregion

        private void UpdateVesselSwellSelector()
        {
            // Both values are needed, because the available swells come from the vessel type and
            // the selection comes from the modified pattern. The control stays unchanged until
            // both exist.
            if (ViewModel.Vessel == null || ViewModel.ModifiedScanPattern == null)
            {
                return;
            }

            _vesselSwellSelectionControl.Invalidate();

            // Available swells are read from the control's own Vessel, which the binding takes
            // from the view model's Vessel. Clearing first keeps repeated calls from adding
            // duplicate entries.
            _vesselSwellSelectionControl.AvailableSectors.Clear();
            foreach (var swell in _vesselSwellSelectionControl.Vessel.VesselType().ValidSwells)
            {
                _vesselSwellSelectionControl.AvailableSectors.Add(swell);
            }

            // The selection is rebuilt from the view model's modified pattern; when that pattern is
            // null, nothing is selected.
            _vesselSwellSelectionControl.SelectedSwells.Clear();
            if (ViewModel.ModifiedScanPattern != null)
            {
                foreach (var swell in ViewModel.ModifiedScanPattern.Swells)
                {
                    _vesselSwellSelectionControl.SelectedSwells.Add(swell);
                }
            }
        }

        private void _vesselSwellSelectionControl_MouseHover(Object sender, EventArgs e)
        {
            // Defaults to empty, so the tip text is set only while the page's window contains
            // focus.
            String toolTip = String.Empty;

            if (TopLevelControl != null && TopLevelControl.ContainsFocus)
            {
                toolTip = ScanPatternTooltip;
            }

            _vesselSwellSelectionControl.SetSuperTip(toolTip);
        }

        private void _vesselSwellSelectionControl_SelectedSwellsChanged(Object sender, EventArgs e)
        {
            // On each change, hands the control's current selection collection to the view model.
            ViewModel.SetSelectedSwells(_vesselSwellSelectionControl.SelectedSwells);
        }

        #endregion

        #region Overridden Base Class Methods

        protected override void OnActivateView()
        {
            // Items are cleared before being re-added, so each activation shows the current
            // ImageCounts without duplicates.
            _imageCountComboBoxEdit.Properties.Items.Clear();
            _imageCountComboBoxEdit.Properties.Items.AddRange(ViewModel.ImageCounts.ToList());

            // Captions are built from SwellDescription and replace the designer placeholder text;
            // for example, "Well" gives "Select Wells" and "Images per Well".
            _swellSelectorLayoutControlItem.Text = String.Concat("Select ", ViewModel.SwellDescription, "s");
            _imageCountLayoutControlItem.Text = String.Concat("Images per ", ViewModel.SwellDescription);

            _vesselSwellSelectionControl.SelectedSectorColor = System.Drawing.Color.Empty;
            _vesselSwellSelectionControl.ScanPatternColor = SolletraWinConstants.ActiveColor;
        }

        #region IScanPatternEditorService Implementation

        /// <summary>
        /// Explicit implementation, reachable only through the service interface; it delegates to
        /// UpdateVesselSwellSelector.
        /// </summary>
        void IScanPatternEditorService.UpdateSwellSelector()
        {
            UpdateVesselSwellSelector();
        }

        #endregion

        #endregion

        #region IDisposable Implementation

        protected override void Dispose(Boolean disposing)
        {
            // Disposing components also disposes the MVVM context created inside it.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanPatternEditorWizardPageView));
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._useSamplePatternSimpleButton = new Solletra.Win.Controls.SnSimpleButton();
            this._scanDurationLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._imageCountComboBoxEdit = new Solletra.Win.Controls.SnComboBoxEdit();
            this._vesselSwellSelectionControl = new VesselSwellSelectionControl();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._swellSelectorLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._imageCountLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._scanDurationLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._useSamplePatternLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._bottomLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._imageCountComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselSwellSelectionControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._swellSelectorLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._imageCountLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanDurationLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._useSamplePatternLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bottomLayoutControlGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel.ScanPatternEditorWizardPageViewModel);
            // 
            // _layoutControl
            // 
            this._layoutControl.Appearance.DisabledLayoutItem.Font = new System.Drawing.Font("Arial", 12F);
            this._layoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._layoutControl.Appearance.DisabledLayoutItem.Options.UseFont = true;
            this._layoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this._layoutControl.Controls.Add(this._useSamplePatternSimpleButton);
            this._layoutControl.Controls.Add(this._scanDurationLabelControl);
            this._layoutControl.Controls.Add(this._imageCountComboBoxEdit);
            this._layoutControl.Controls.Add(this._vesselSwellSelectionControl);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2665, 242, 621, 494);
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(780, 462);
            this._layoutControl.TabIndex = 0;
            this._layoutControl.Text = "layoutControl1";
            // 
            // _useSamplePatternSimpleButton
            // 
            this._useSamplePatternSimpleButton.AutoWidthInLayoutControl = true;
            this._useSamplePatternSimpleButton.Location = new System.Drawing.Point(338, 424);
            this._useSamplePatternSimpleButton.Name = "_useSamplePatternSimpleButton";
            this._useSamplePatternSimpleButton.Size = new System.Drawing.Size(103, 22);
            this._useSamplePatternSimpleButton.TabIndex = 9;
            this._useSamplePatternSimpleButton.Text = "Use Sample Pattern";
            // 
            // _scanDurationLabelControl
            // 
            this._scanDurationLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._scanDurationLabelControl.Location = new System.Drawing.Point(168, 424);
            this._scanDurationLabelControl.Name = "_scanDurationLabelControl";
            this._scanDurationLabelControl.Size = new System.Drawing.Size(72, 16);
            this._scanDurationLabelControl.TabIndex = 8;
            this._scanDurationLabelControl.Text = "{set in code}";
            // 
            // _imageCountComboBoxEdit
            // 
            this._imageCountComboBoxEdit.Location = new System.Drawing.Point(168, 388);
            this._imageCountComboBoxEdit.Name = "_imageCountComboBoxEdit";
            this._imageCountComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._imageCountComboBoxEdit.Size = new System.Drawing.Size(60, 20);
            this._imageCountComboBoxEdit.TabIndex = 6;
            // 
            // _vesselSwellSelectionControl
            // 
            this._vesselSwellSelectionControl.BirdsEye = ((System.Drawing.RectangleF)(resources.GetObject("_vesselSwellSelectionControl.BirdsEye")));
            this._vesselSwellSelectionControl.IsScanPatternManagerUse = false;
            this._vesselSwellSelectionControl.Location = new System.Drawing.Point(27, 33);
            this._vesselSwellSelectionControl.Name = "_vesselSwellSelectionControl";
            this._vesselSwellSelectionControl.ScanPatternColor = System.Drawing.Color.Empty;
            this._vesselSwellSelectionControl.ScanPatternOutlineColor = System.Drawing.Color.Empty;
            this._vesselSwellSelectionControl.ScanPatternOverride = null;
            this._vesselSwellSelectionControl.ScanPatternOverrideImageSites = null;
            this._vesselSwellSelectionControl.SelectedSectorColor = System.Drawing.Color.Empty;
            this._vesselSwellSelectionControl.ShowRightClickContextMenu = true;
            this._vesselSwellSelectionControl.Size = new System.Drawing.Size(736, 336);
            this._vesselSwellSelectionControl.SwellFillColor = System.Drawing.Color.Empty;
            this._vesselSwellSelectionControl.SwellOutlineColor = System.Drawing.Color.Empty;
            this._vesselSwellSelectionControl.TabIndex = 5;
            this._vesselSwellSelectionControl.TabStop = false;
            this._vesselSwellSelectionControl.Tooltip = null;
            this._vesselSwellSelectionControl.VesselColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._vesselSwellSelectionControl.VesselFillType = Solletra.IncuCyte.Models.Domain.VesselWares.Drawing.VesselTypeFillType.Solid;
            this._vesselSwellSelectionControl.VesselGradientBrush = null;
            this._vesselSwellSelectionControl.VesselHatchBrush = null;
            this._vesselSwellSelectionControl.VesselLabelColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._vesselSwellSelectionControl.VesselOutlineColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._vesselSwellSelectionControl.VesselTextureBitmap = null;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._rootLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._swellSelectorLayoutControlItem,
            this._imageCountLayoutControlItem,
            this._bottomLayoutControlGroup});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            this._rootLayoutControlGroup.OptionsItemText.TextToControlDistance = 25;
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(780, 462);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _swellSelectorLayoutControlItem
            // 
            this._swellSelectorLayoutControlItem.Control = this._vesselSwellSelectionControl;
            this._swellSelectorLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._swellSelectorLayoutControlItem.Name = "_swellSelectorLayoutControlItem";
            this._swellSelectorLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._swellSelectorLayoutControlItem.Size = new System.Drawing.Size(760, 376);
            this._swellSelectorLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 5, 0, 15);
            this._swellSelectorLayoutControlItem.Text = "Select Wells";
            this._swellSelectorLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this._swellSelectorLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this._swellSelectorLayoutControlItem.TextSize = new System.Drawing.Size(79, 16);
            this._swellSelectorLayoutControlItem.TextToControlDistance = 5;
            // 
            // _imageCountLayoutControlItem
            // 
            this._imageCountLayoutControlItem.Control = this._imageCountComboBoxEdit;
            this._imageCountLayoutControlItem.Location = new System.Drawing.Point(0, 376);
            this._imageCountLayoutControlItem.MaxSize = new System.Drawing.Size(225, 36);
            this._imageCountLayoutControlItem.MinSize = new System.Drawing.Size(225, 36);
            this._imageCountLayoutControlItem.Name = "_imageCountLayoutControlItem";
            this._imageCountLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._imageCountLayoutControlItem.Size = new System.Drawing.Size(760, 36);
            this._imageCountLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._imageCountLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 5, 0, 10);
            this._imageCountLayoutControlItem.Text = "Images per {code}";
            this._imageCountLayoutControlItem.TextSize = new System.Drawing.Size(116, 16);
            // 
            // _scanDurationLayoutControlItem
            // 
            this._scanDurationLayoutControlItem.Control = this._scanDurationLabelControl;
            this._scanDurationLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._scanDurationLayoutControlItem.Name = "_scanDurationLayoutControlItem";
            this._scanDurationLayoutControlItem.Size = new System.Drawing.Size(760, 30);
            this._scanDurationLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 0, 0, 10);
            this._scanDurationLayoutControlItem.Text = "Scan Duration";
            this._scanDurationLayoutControlItem.TextSize = new System.Drawing.Size(116, 16);
            // 
            // _useSamplePatternLayoutControlItem
            // 
            this._useSamplePatternLayoutControlItem.Control = this._useSamplePatternSimpleButton;
            this._useSamplePatternLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this._useSamplePatternLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._useSamplePatternLayoutControlItem.Name = "_useSamplePatternLayoutControlItem";
            this._useSamplePatternLayoutControlItem.Size = new System.Drawing.Size(760, 30);
            this._useSamplePatternLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this._useSamplePatternLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._useSamplePatternLayoutControlItem.TextVisible = false;
            // 
            // _bottomLayoutControlGroup
            // 
            this._bottomLayoutControlGroup.GroupBordersVisible = false;
            this._bottomLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._useSamplePatternLayoutControlItem,
            this._scanDurationLayoutControlItem});
            this._bottomLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._bottomLayoutControlGroup.Location = new System.Drawing.Point(0, 412);
            this._bottomLayoutControlGroup.Name = "_bottomLayoutControlGroup";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 100D;
            this._bottomLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1});
            rowDefinition1.Height = 100D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            this._bottomLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1});
            this._bottomLayoutControlGroup.Size = new System.Drawing.Size(760, 30);
            // 
            // ScanPatternEditorWizardPageView
            // 
            this.Controls.Add(this._layoutControl);
            this.MinimumSize = new System.Drawing.Size(780, 462);
            this.Name = "ScanPatternEditorWizardPageView";
            this.Size = new System.Drawing.Size(780, 462);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._imageCountComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselSwellSelectionControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._swellSelectorLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._imageCountLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanDurationLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._useSamplePatternLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bottomLayoutControlGroup)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
