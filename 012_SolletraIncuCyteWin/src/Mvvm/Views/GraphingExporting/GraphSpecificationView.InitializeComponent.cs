/*
 * Builds the view's controls and DevExpress layout items, arranges them in nested table layouts,
 * and binds the view to its view model through an MVVM context.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Solletra.IncuCyte.Client.Mvvm.Services.GraphingExporting;
using Solletra.IncuCyte.Win.Controls;
using DevExpress.XtraTreeList;

namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
    public partial class GraphSpecificationView : GraphSpecificationViewBase, IGraphSpecificationViewService, Solletra.Mvvm.Services.IWindowView
    {
    
        /// <summary>
        /// Initializable parts are bracketed by BeginInit/SuspendLayout and EndInit/ResumeLayout,
        /// so layout runs only after all properties are set. The time plot, object trace and dose
        /// response lists share one cell spanning three rows.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphSpecificationView));
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition4 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition5 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition6 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition6 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition7 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition7 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition8 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition8 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition9 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition10 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition9 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition11 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition10 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition11 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition12 = new DevExpress.XtraLayout.RowDefinition();
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            _layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            _doseResponseSpec = new Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting.DoseResponseGraphSpecView();
            _editMetricSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            _objectTracesMetricsTreeList = new TreeList();
            _exportSimpleButton = new Solletra.Win.Controls.SnSimpleButton();
            _vesselGraphButton = new Solletra.Win.Controls.SnSimpleButton();
            _graphButton = new Solletra.Win.Controls.SnSimpleButton();
            _groupComboBoxEdit = new Solletra.Win.Controls.SnComboBoxEdit();
            calcu = new Panel();
            _doseResponseSimpleButton = new Solletra.Win.Controls.SnSelectableUltraFlatButton();
            _objectTracesSimpleButton = new Solletra.Win.Controls.SnSelectableUltraFlatButton();
            _histogramMetricsSimpleButton = new Solletra.Win.Controls.SnSelectableUltraFlatButton();
            _timePlotMetricsSimpleButton = new Solletra.Win.Controls.SnSelectableUltraFlatButton();
            panel1 = new Panel();
            _selectAllTimesButton = new DevExpress.XtraEditors.SimpleButton();
            _deselectAllTimesButton = new DevExpress.XtraEditors.SimpleButton();
            _dateTimePicker = new Solletra.IncuCyte.Win.Controls.SnDateTimePicker();
            _histogramSettingsPanel = new Panel();
            _histoProgressPanel = new DevExpress.XtraWaitForm.ProgressPanel();
            _binLabel = new Label();
            _histoBin = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            _histoAutoscaleLabel = new Label();
            _minLabel = new System.Windows.Forms.Label();
            _histoMax = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            _histoMin = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            _maxLabel = new System.Windows.Forms.Label();
            _autoScaleHistogramToggle = new Solletra.Win.Controls.SnRoundToggleSwitchControl();
            _vesselSwellSelectionControl = new VesselSwellSelectionControl();
            _histogramMetricsTreeList = new TreeList();
            _timePlotMetricsTreeList = new TreeList();
            _createMetricSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            _deleteMetricSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            _saveToDefSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            _rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            _scanDatesLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            _timeSelectorLayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
            _selectTimeButtonsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _selectSwellsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            _vesselSwellSelectorLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _groupByLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            _groupBySimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            _selectGroupinglayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _metricsListLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            _histogramMetricsListLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _histoLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _histoSettingsLabel = new DevExpress.XtraLayout.SimpleLabelItem();
            _timePlotMetricsListLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _objectTracesMetricsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _doseResponseSpecLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _selectTimeLabel = new DevExpress.XtraLayout.SimpleLabelItem();
            _selectSwellsSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            _tabButtonsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _mainButtonsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            _graphLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _vesselGraphLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            _exportLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _selectMetricHeaderLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            _selectMetricLabel = new DevExpress.XtraLayout.SimpleLabelItem();
            _metricsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            _editMetricLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _createMetricLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _deleteMetricLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _saveToDefLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _selectHistoSettingsSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            _metricClassImageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(_mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_layoutControl)).BeginInit();
            _layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_objectTracesMetricsTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_groupComboBoxEdit.Properties)).BeginInit();
            calcu.SuspendLayout();
            panel1.SuspendLayout();
            _histogramSettingsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_histoBin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_histoMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_histoMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_vesselSwellSelectionControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_histogramMetricsTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_timePlotMetricsTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_scanDatesLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_timeSelectorLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_selectTimeButtonsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_selectSwellsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_vesselSwellSelectorLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_groupByLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_groupBySimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_selectGroupinglayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_metricsListLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_histogramMetricsListLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_histoLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_histoSettingsLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_timePlotMetricsListLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_objectTracesMetricsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_doseResponseSpecLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_selectTimeLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_selectSwellsSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_tabButtonsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_mainButtonsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_graphLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_vesselGraphLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_exportLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_selectMetricHeaderLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_selectMetricLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_metricsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_editMetricLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_createMetricLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_deleteMetricLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_saveToDefLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_selectHistoSettingsSimpleLabelItem)).BeginInit();
            SuspendLayout();
            // 
            // _mvvmContext
            // 
            _mvvmContext.ContainerControl = this;
            _mvvmContext.ViewModelType = typeof(Client.Mvvm.ViewModels.GraphingExporting.GraphSpecificationViewModel);
            // 
            // _layoutControl
            // 
            _layoutControl.Controls.Add(_doseResponseSpec);
            _layoutControl.Controls.Add(_editMetricSimpleButton);
            _layoutControl.Controls.Add(_objectTracesMetricsTreeList);
            _layoutControl.Controls.Add(_exportSimpleButton);
            _layoutControl.Controls.Add(_vesselGraphButton);
            _layoutControl.Controls.Add(_graphButton);
            _layoutControl.Controls.Add(_groupComboBoxEdit);
            _layoutControl.Controls.Add(calcu);
            _layoutControl.Controls.Add(panel1);
            _layoutControl.Controls.Add(_dateTimePicker);
            _layoutControl.Controls.Add(_histogramSettingsPanel);
            _layoutControl.Controls.Add(_vesselSwellSelectionControl);
            _layoutControl.Controls.Add(_histogramMetricsTreeList);
            _layoutControl.Controls.Add(_timePlotMetricsTreeList);
            _layoutControl.Controls.Add(_createMetricSimpleButton);
            _layoutControl.Controls.Add(_deleteMetricSimpleButton);
            _layoutControl.Controls.Add(_saveToDefSimpleButton);
            _layoutControl.Dock = DockStyle.Fill;
            _layoutControl.Location = new Point(0, 0);
            _layoutControl.Name = "_layoutControl";
            _layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(720, 215, 581, 720);
            _layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            _layoutControl.Root = _rootLayoutControlGroup;
            _layoutControl.Size = new Size(1200, 516);
            _layoutControl.TabIndex = 0;
            // 
            // _doseResponseSpec
            // 
            _doseResponseSpec.Location = new Point(6, 81);
            _doseResponseSpec.Margin = new Padding(0);
            _doseResponseSpec.Name = "_doseResponseSpec";
            _doseResponseSpec.Size = new Size(466, 402);
            _doseResponseSpec.TabIndex = 38;
            // 
            // _editMetricSimpleButton
            // 
            _editMetricSimpleButton.AllowFocus = false;
            _editMetricSimpleButton.AutoWidthInLayoutControl = true;
            _editMetricSimpleButton.ImageOptions.Image = Properties.Resources.edit_24x24;
            _editMetricSimpleButton.Location = new Point(369, 46);
            _editMetricSimpleButton.Name = "_editMetricSimpleButton";
            _editMetricSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            _editMetricSimpleButton.Size = new Size(32, 30);
            _editMetricSimpleButton.TabIndex = 34;
            // 
            // _objectTracesMetricsTreeList
            // 
            _objectTracesMetricsTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            _objectTracesMetricsTreeList.Location = new Point(6, 81);
            _objectTracesMetricsTreeList.Margin = new Padding(0);
            _objectTracesMetricsTreeList.Name = "_objectTracesMetricsTreeList";
            _objectTracesMetricsTreeList.OptionsBehavior.Editable = false;
            _objectTracesMetricsTreeList.OptionsCustomization.AllowBandMoving = false;
            _objectTracesMetricsTreeList.OptionsCustomization.AllowBandResizing = false;
            _objectTracesMetricsTreeList.OptionsCustomization.AllowColumnMoving = false;
            _objectTracesMetricsTreeList.OptionsCustomization.AllowColumnResizing = false;
            _objectTracesMetricsTreeList.OptionsCustomization.AllowQuickHideColumns = false;
            _objectTracesMetricsTreeList.OptionsCustomization.ShowBandsInCustomizationForm = false;
            _objectTracesMetricsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            _objectTracesMetricsTreeList.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
            _objectTracesMetricsTreeList.OptionsView.ShowColumns = false;
            _objectTracesMetricsTreeList.OptionsView.ShowHorzLines = false;
            _objectTracesMetricsTreeList.OptionsView.ShowIndentAsRowStyle = true;
            _objectTracesMetricsTreeList.OptionsView.ShowIndicator = false;
            _objectTracesMetricsTreeList.OptionsView.ShowVertLines = false;
            _objectTracesMetricsTreeList.Size = new Size(466, 402);
            _objectTracesMetricsTreeList.TabIndex = 33;
            // 
            // _exportSimpleButton
            // 
            _exportSimpleButton.AutoWidthInLayoutControl = true;
            _exportSimpleButton.Location = new Point(1133, 488);
            _exportSimpleButton.Name = "_exportSimpleButton";
            _exportSimpleButton.Size = new Size(65, 22);
            _exportSimpleButton.TabIndex = 32;
            _exportSimpleButton.Text = "Export Data";
            // 
            // _vesselGraphButton
            // 
            _vesselGraphButton.Anchor = AnchorStyles.Right;
            _vesselGraphButton.AutoWidthInLayoutControl = true;
            _vesselGraphButton.Location = new Point(1020, 488);
            _vesselGraphButton.Name = "_vesselGraphButton";
            _vesselGraphButton.Size = new Size(69, 22);
            _vesselGraphButton.TabIndex = 23;
            _vesselGraphButton.Text = "Vessel Graph";
            // 
            // _graphButton
            // 
            _graphButton.Anchor = AnchorStyles.Right;
            _graphButton.AutoWidthInLayoutControl = true;
            _graphButton.Location = new Point(1093, 488);
            _graphButton.Name = "_graphButton";
            _graphButton.Size = new Size(36, 22);
            _graphButton.TabIndex = 22;
            _graphButton.Text = "Graph";
            // 
            // _groupComboBoxEdit
            // 
            _groupComboBoxEdit.EditValue = "";
            _groupComboBoxEdit.Location = new Point(739, 463);
            _groupComboBoxEdit.Name = "_groupComboBoxEdit";
            _groupComboBoxEdit.Properties.Appearance.Font = new Font("Arial", 10F);
            _groupComboBoxEdit.Properties.Appearance.Options.UseFont = true;
            _groupComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            _groupComboBoxEdit.Size = new Size(146, 22);
            _groupComboBoxEdit.TabIndex = 31;
            // 
            // calcu
            // 
            calcu.BackColor = Color.FromArgb(60, 66, 69);
            calcu.Controls.Add(_doseResponseSimpleButton);
            calcu.Controls.Add(_objectTracesSimpleButton);
            calcu.Controls.Add(_histogramMetricsSimpleButton);
            calcu.Controls.Add(_timePlotMetricsSimpleButton);
            calcu.Location = new Point(2, 2);
            calcu.Name = "calcu";
            calcu.Size = new Size(1196, 40);
            calcu.TabIndex = 30;
            // 
            // _doseResponseSimpleButton
            // 
            _doseResponseSimpleButton.Appearance.BackColor = Color.FromArgb(188, 189, 191);
            _doseResponseSimpleButton.Appearance.Font = new Font("Arial", 10F);
            _doseResponseSimpleButton.Appearance.Options.UseBackColor = true;
            _doseResponseSimpleButton.Appearance.Options.UseFont = true;
            _doseResponseSimpleButton.AppearanceHovered.ForeColor = Color.White;
            _doseResponseSimpleButton.AppearanceHovered.Options.UseForeColor = true;
            _doseResponseSimpleButton.AutoWidthInLayoutControl = true;
            _doseResponseSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            _doseResponseSimpleButton.ImageOptions.Image = Properties.Resources.Graph_24x24;
            _doseResponseSimpleButton.Location = new Point(208, 1);
            _doseResponseSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _doseResponseSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _doseResponseSimpleButton.Margin = new Padding(0);
            _doseResponseSimpleButton.Name = "_doseResponseSimpleButton";
            _doseResponseSimpleButton.Selected = false;
            _doseResponseSimpleButton.Size = new Size(186, 38);
            _doseResponseSimpleButton.TabIndex = 11;
            _doseResponseSimpleButton.Text = "Concentration Response ";
            _doseResponseSimpleButton.UseDefinedAppearances = false;
            // 
            // _objectTracesSimpleButton
            // 
            _objectTracesSimpleButton.Appearance.BackColor = Color.FromArgb(188, 189, 191);
            _objectTracesSimpleButton.Appearance.Font = new Font("Arial", 10F);
            _objectTracesSimpleButton.Appearance.Options.UseBackColor = true;
            _objectTracesSimpleButton.Appearance.Options.UseFont = true;
            _objectTracesSimpleButton.AppearanceHovered.ForeColor = Color.White;
            _objectTracesSimpleButton.AppearanceHovered.Options.UseForeColor = true;
            _objectTracesSimpleButton.AutoWidthInLayoutControl = true;
            _objectTracesSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            _objectTracesSimpleButton.ImageOptions.Image = Properties.Resources.graph_export_32x32;
            _objectTracesSimpleButton.Location = new Point(395, 1);
            _objectTracesSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _objectTracesSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _objectTracesSimpleButton.Margin = new Padding(0);
            _objectTracesSimpleButton.Name = "_objectTracesSimpleButton";
            _objectTracesSimpleButton.Selected = false;
            _objectTracesSimpleButton.Size = new Size(124, 38);
            _objectTracesSimpleButton.TabIndex = 10;
            _objectTracesSimpleButton.Text = "Object Traces";
            _objectTracesSimpleButton.UseDefinedAppearances = false;
            // 
            // _histogramMetricsSimpleButton
            // 
            _histogramMetricsSimpleButton.Appearance.BackColor = Color.FromArgb(188, 189, 191);
            _histogramMetricsSimpleButton.Appearance.Font = new Font("Arial", 10F);
            _histogramMetricsSimpleButton.Appearance.Options.UseBackColor = true;
            _histogramMetricsSimpleButton.Appearance.Options.UseFont = true;
            _histogramMetricsSimpleButton.AppearanceHovered.ForeColor = Color.White;
            _histogramMetricsSimpleButton.AppearanceHovered.Options.UseForeColor = true;
            _histogramMetricsSimpleButton.AutoWidthInLayoutControl = true;
            _histogramMetricsSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            _histogramMetricsSimpleButton.ImageOptions.Image = Properties.Resources.HistogramBlack_32x32x;
            _histogramMetricsSimpleButton.Location = new Point(103, 1);
            _histogramMetricsSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _histogramMetricsSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _histogramMetricsSimpleButton.Margin = new Padding(0);
            _histogramMetricsSimpleButton.Name = "_histogramMetricsSimpleButton";
            _histogramMetricsSimpleButton.Selected = false;
            _histogramMetricsSimpleButton.Size = new Size(104, 38);
            _histogramMetricsSimpleButton.TabIndex = 9;
            _histogramMetricsSimpleButton.Text = "Histogram";
            _histogramMetricsSimpleButton.UseDefinedAppearances = false;
            // 
            // _timePlotMetricsSimpleButton
            // 
            _timePlotMetricsSimpleButton.Appearance.BackColor = Color.FromArgb(188, 189, 191);
            _timePlotMetricsSimpleButton.Appearance.Font = new Font("Arial", 10F);
            _timePlotMetricsSimpleButton.Appearance.Options.UseBackColor = true;
            _timePlotMetricsSimpleButton.Appearance.Options.UseFont = true;
            _timePlotMetricsSimpleButton.AppearanceHovered.ForeColor = Color.White;
            _timePlotMetricsSimpleButton.AppearanceHovered.Options.UseForeColor = true;
            _timePlotMetricsSimpleButton.AutoWidthInLayoutControl = true;
            _timePlotMetricsSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            _timePlotMetricsSimpleButton.ImageOptions.Image = Properties.Resources.GraphExport_32x32;
            _timePlotMetricsSimpleButton.Location = new Point(0, 1);
            _timePlotMetricsSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _timePlotMetricsSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _timePlotMetricsSimpleButton.Margin = new Padding(0);
            _timePlotMetricsSimpleButton.Name = "_timePlotMetricsSimpleButton";
            _timePlotMetricsSimpleButton.Selected = false;
            _timePlotMetricsSimpleButton.Size = new Size(102, 38);
            _timePlotMetricsSimpleButton.TabIndex = 8;
            _timePlotMetricsSimpleButton.Text = "Time Plot";
            _timePlotMetricsSimpleButton.UseDefinedAppearances = false;
            // 
            // panel1
            // 
            panel1.BackColor = Color.Transparent;
            panel1.Controls.Add(_selectAllTimesButton);
            panel1.Controls.Add(_deselectAllTimesButton);
            panel1.Location = new Point(483, 80);
            panel1.Name = "panel1";
            panel1.Size = new Size(121, 36);
            panel1.TabIndex = 28;
            // 
            // _selectAllTimesButton
            // 
            _selectAllTimesButton.Appearance.BackColor = Color.FromArgb(235, 236, 239);
            _selectAllTimesButton.Appearance.ForeColor = SystemColors.Control;
            _selectAllTimesButton.Appearance.Options.UseBackColor = true;
            _selectAllTimesButton.Appearance.Options.UseForeColor = true;
            _selectAllTimesButton.BackgroundImageLayout = ImageLayout.Center;
            _selectAllTimesButton.ImageOptions.Image = Properties.Resources.alignjustify_selected_32x32;
            _selectAllTimesButton.Location = new Point(0, 3);
            _selectAllTimesButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _selectAllTimesButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _selectAllTimesButton.Name = "_selectAllTimesButton";
            _selectAllTimesButton.Size = new Size(40, 32);
            _selectAllTimesButton.TabIndex = 26;
            // 
            // _deselectAllTimesButton
            // 
            _deselectAllTimesButton.Appearance.BackColor = Color.FromArgb(235, 236, 239);
            _deselectAllTimesButton.Appearance.ForeColor = SystemColors.Control;
            _deselectAllTimesButton.Appearance.Options.UseBackColor = true;
            _deselectAllTimesButton.Appearance.Options.UseForeColor = true;
            _deselectAllTimesButton.ImageOptions.Image = Properties.Resources.alignjustify_32x32;
            _deselectAllTimesButton.Location = new Point(44, 3);
            _deselectAllTimesButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _deselectAllTimesButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _deselectAllTimesButton.Name = "_deselectAllTimesButton";
            _deselectAllTimesButton.Size = new Size(40, 32);
            _deselectAllTimesButton.TabIndex = 27;
            // 
            // _dateTimePicker
            // 
            _dateTimePicker.IsMultiSelect = true;
            _dateTimePicker.Location = new Point(483, 120);
            _dateTimePicker.Name = "_dateTimePicker";
            _dateTimePicker.PickerMode = DateTimePickerMode.List;
            _dateTimePicker.Size = new Size(121, 364);
            _dateTimePicker.TabIndex = 25;
            // 
            // _histogramSettingsPanel
            // 
            _histogramSettingsPanel.BackColor = Color.Transparent;
            _histogramSettingsPanel.Controls.Add(_histoProgressPanel);
            _histogramSettingsPanel.Controls.Add(_binLabel);
            _histogramSettingsPanel.Controls.Add(_histoBin);
            _histogramSettingsPanel.Controls.Add(_histoAutoscaleLabel);
            _histogramSettingsPanel.Controls.Add(_minLabel);
            _histogramSettingsPanel.Controls.Add(_histoMax);
            _histogramSettingsPanel.Controls.Add(_histoMin);
            _histogramSettingsPanel.Controls.Add(_maxLabel);
            _histogramSettingsPanel.Controls.Add(_autoScaleHistogramToggle);
            _histogramSettingsPanel.Location = new Point(2, 336);
            _histogramSettingsPanel.MinimumSize = new Size(150, 0);
            _histogramSettingsPanel.Name = "_histogramSettingsPanel";
            _histogramSettingsPanel.Size = new Size(471, 148);
            _histogramSettingsPanel.TabIndex = 24;
            // 
            // _histoProgressPanel
            // 
            _histoProgressPanel.Appearance.BackColor = Color.Transparent;
            _histoProgressPanel.Appearance.Options.UseBackColor = true;
            _histoProgressPanel.BarAnimationElementThickness = 2;
            _histoProgressPanel.ContentAlignment = ContentAlignment.MiddleCenter;
            _histoProgressPanel.Description = "Updating ...";
            _histoProgressPanel.Location = new Point(74, 51);
            _histoProgressPanel.LookAndFeel.SkinName = "The Asphalt World";
            _histoProgressPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            _histoProgressPanel.Name = "_histoProgressPanel";
            _histoProgressPanel.Size = new Size(162, 96);
            _histoProgressPanel.TabIndex = 18;
            _histoProgressPanel.Text = "progressPanel1";
            _histoProgressPanel.Visible = false;
            // 
            // _binLabel
            // 
            _binLabel.AutoSize = true;
            _binLabel.Font = new Font("Arial", 9.75F);
            _binLabel.ForeColor = Color.FromArgb(32, 31, 53);
            _binLabel.Location = new Point(34, 121);
            _binLabel.Name = "_binLabel";
            _binLabel.Size = new Size(34, 16);
            _binLabel.TabIndex = 16;
            _binLabel.Text = "Bins";
            // 
            // _histoBin
            // 
            _histoBin.Enabled = false;
            _histoBin.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            _histoBin.IsFloatValue = false;
            _histoBin.Location = new Point(94, 118);
            _histoBin.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
            _histoBin.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            _histoBin.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            _histoBin.Name = "_histoBin";
            _histoBin.Properties.Appearance.BackColor = Color.White;
            _histoBin.Properties.Appearance.Font = new Font("Arial", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _histoBin.Properties.Appearance.ForeColor = Color.FromArgb(32, 31, 53);
            _histoBin.Properties.Appearance.Options.UseBackColor = true;
            _histoBin.Properties.Appearance.Options.UseFont = true;
            _histoBin.Properties.Appearance.Options.UseForeColor = true;
            _histoBin.Properties.AppearanceDisabled.BackColor = Color.LightGray;
            _histoBin.Properties.AppearanceDisabled.Font = new Font("Arial", 10F);
            _histoBin.Properties.AppearanceDisabled.Options.UseBackColor = true;
            _histoBin.Properties.AppearanceDisabled.Options.UseFont = true;
            _histoBin.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            _histoBin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            _histoBin.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            _histoBin.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            _histoBin.Properties.Mask.EditMask = "[-+]?([0-9]*)?([eE][-+]?[0-9]+)?";
            _histoBin.Properties.Mask.UseMaskAsDisplayFormat = true;
            _histoBin.Properties.Name = "Properties";
            _histoBin.Size = new Size(104, 22);
            _histoBin.TabIndex = 17;
            _histoBin.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // _histoAutoscaleLabel
            // 
            _histoAutoscaleLabel.AutoSize = true;
            _histoAutoscaleLabel.Font = new Font("Arial", 9.75F);
            _histoAutoscaleLabel.ForeColor = Color.FromArgb(32, 31, 53);
            _histoAutoscaleLabel.Location = new Point(15, 15);
            _histoAutoscaleLabel.Name = "_histoAutoscaleLabel";
            _histoAutoscaleLabel.Size = new Size(66, 16);
            _histoAutoscaleLabel.TabIndex = 14;
            _histoAutoscaleLabel.Text = "Autoscale";
            // 
            // _minLabel
            // 
            _minLabel.AutoSize = true;
            _minLabel.Font = new Font("Arial", 9.75F);
            _minLabel.ForeColor = Color.FromArgb(32, 31, 53);
            _minLabel.Location = new Point(34, 58);
            _minLabel.Name = "_minLabel";
            _minLabel.Size = new Size(29, 16);
            _minLabel.TabIndex = 9;
            _minLabel.Text = "Min";
            // 
            // _histoMax
            // 
            _histoMax.Enabled = false;
            _histoMax.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            _histoMax.IsFloatValue = true;
            _histoMax.Location = new Point(94, 88);
            _histoMax.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
            _histoMax.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            _histoMax.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            _histoMax.Name = "_histoMax";
            _histoMax.Properties.Appearance.BackColor = Color.White;
            _histoMax.Properties.Appearance.Font = new Font("Arial", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _histoMax.Properties.Appearance.ForeColor = Color.FromArgb(32, 31, 53);
            _histoMax.Properties.Appearance.Options.UseBackColor = true;
            _histoMax.Properties.Appearance.Options.UseFont = true;
            _histoMax.Properties.Appearance.Options.UseForeColor = true;
            _histoMax.Properties.AppearanceDisabled.BackColor = Color.LightGray;
            _histoMax.Properties.AppearanceDisabled.Font = new Font("Arial", 10F);
            _histoMax.Properties.AppearanceDisabled.Options.UseBackColor = true;
            _histoMax.Properties.AppearanceDisabled.Options.UseFont = true;
            _histoMax.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            _histoMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            _histoMax.Properties.LookAndFeel.SkinName = "DevExpress Dark Style";
            _histoMax.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            _histoMax.Properties.Mask.UseMaskAsDisplayFormat = true;
            _histoMax.Properties.Name = "Properties";
            _histoMax.Size = new Size(104, 22);
            _histoMax.TabIndex = 12;
            _histoMax.Value = new decimal(new int[] { 0, 0, 0, 262144 });
            // 
            // _histoMin
            // 
            _histoMin.Enabled = false;
            _histoMin.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            _histoMin.IsFloatValue = true;
            _histoMin.Location = new Point(94, 55);
            _histoMin.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
            _histoMin.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            _histoMin.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            _histoMin.Name = "_histoMin";
            _histoMin.Properties.Appearance.BackColor = Color.White;
            _histoMin.Properties.Appearance.Font = new Font("Arial", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _histoMin.Properties.Appearance.ForeColor = Color.FromArgb(32, 31, 53);
            _histoMin.Properties.Appearance.Options.UseBackColor = true;
            _histoMin.Properties.Appearance.Options.UseFont = true;
            _histoMin.Properties.Appearance.Options.UseForeColor = true;
            _histoMin.Properties.AppearanceDisabled.BackColor = Color.LightGray;
            _histoMin.Properties.AppearanceDisabled.Font = new Font("Arial", 10F);
            _histoMin.Properties.AppearanceDisabled.Options.UseBackColor = true;
            _histoMin.Properties.AppearanceDisabled.Options.UseFont = true;
            _histoMin.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            _histoMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            _histoMin.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            _histoMin.Properties.Mask.UseMaskAsDisplayFormat = true;
            _histoMin.Properties.Name = "Properties";
            _histoMin.Size = new Size(104, 22);
            _histoMin.TabIndex = 10;
            _histoMin.Value = new decimal(new int[] { 0, 0, 0, 262144 });
            // 
            // _maxLabel
            // 
            _maxLabel.AutoSize = true;
            _maxLabel.Font = new Font("Arial", 9.75F);
            _maxLabel.ForeColor = Color.FromArgb(32, 31, 53);
            _maxLabel.Location = new Point(34, 91);
            _maxLabel.Name = "_maxLabel";
            _maxLabel.Size = new Size(33, 16);
            _maxLabel.TabIndex = 11;
            _maxLabel.Text = "Max";
            // 
            // _autoScaleHistogramToggle
            // 
            _autoScaleHistogramToggle.BackColor = Color.FromArgb(51, 56, 59);
            _autoScaleHistogramToggle.Checked = false;
            _autoScaleHistogramToggle.CheckedColor = Color.FromArgb(50, 156, 233);
            _autoScaleHistogramToggle.CheckedText = "ON";
            _autoScaleHistogramToggle.ForeColor = Color.White;
            _autoScaleHistogramToggle.LabelFont = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _autoScaleHistogramToggle.Location = new Point(107, 9);
            _autoScaleHistogramToggle.Margin = new Padding(3, 4, 3, 4);
            _autoScaleHistogramToggle.Name = "_autoScaleHistogramToggle";
            _autoScaleHistogramToggle.Size = new Size(91, 36);
            _autoScaleHistogramToggle.TabIndex = 13;
            _autoScaleHistogramToggle.ToggleColor = Color.Silver;
            _autoScaleHistogramToggle.UncheckedColor = Color.Black;
            _autoScaleHistogramToggle.UncheckedText = "OFF";
            // 
            // _vesselSwellSelectionControl
            // 
            _vesselSwellSelectionControl.BackColor = Color.Transparent;
            _vesselSwellSelectionControl.BirdsEye = (RectangleF)resources.GetObject("_vesselSwellSelectionControl.BirdsEye");
            _vesselSwellSelectionControl.IsScanPatternManagerUse = false;
            _vesselSwellSelectionControl.Location = new Point(615, 81);
            _vesselSwellSelectionControl.Name = "_vesselSwellSelectionControl";
            _vesselSwellSelectionControl.ScanPatternColor = Color.Empty;
            _vesselSwellSelectionControl.ScanPatternOutlineColor = Color.Empty;
            _vesselSwellSelectionControl.ScanPatternOverride = null;
            _vesselSwellSelectionControl.ScanPatternOverrideImageSites = null;
            _vesselSwellSelectionControl.SelectedSectorColor = Color.Khaki;
            _vesselSwellSelectionControl.ShowRightClickContextMenu = false;
            _vesselSwellSelectionControl.Size = new Size(582, 370);
            _vesselSwellSelectionControl.SwellFillColor = Color.Empty;
            _vesselSwellSelectionControl.SwellOutlineColor = Color.Empty;
            _vesselSwellSelectionControl.TabIndex = 21;
            _vesselSwellSelectionControl.TabStop = false;
            _vesselSwellSelectionControl.Tooltip = null;
            _vesselSwellSelectionControl.VesselColor = Color.PapayaWhip;
            _vesselSwellSelectionControl.VesselFillType = IncuCyte.Models.Domain.VesselWares.Drawing.VesselTypeFillType.Solid;
            _vesselSwellSelectionControl.VesselGradientBrush = null;
            _vesselSwellSelectionControl.VesselHatchBrush = null;
            _vesselSwellSelectionControl.VesselLabelColor = Color.Black;
            _vesselSwellSelectionControl.VesselOutlineColor = Color.Black;
            _vesselSwellSelectionControl.VesselTextureBitmap = null;
            // 
            // _histogramMetricsTreeList
            // 
            _histogramMetricsTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            _histogramMetricsTreeList.Cursor = Cursors.Default;
            _histogramMetricsTreeList.Location = new Point(6, 81);
            _histogramMetricsTreeList.Margin = new Padding(0);
            _histogramMetricsTreeList.Name = "_histogramMetricsTreeList";
            _histogramMetricsTreeList.OptionsBehavior.Editable = false;
            _histogramMetricsTreeList.OptionsCustomization.AllowBandMoving = false;
            _histogramMetricsTreeList.OptionsCustomization.AllowBandResizing = false;
            _histogramMetricsTreeList.OptionsCustomization.AllowColumnMoving = false;
            _histogramMetricsTreeList.OptionsCustomization.AllowColumnResizing = false;
            _histogramMetricsTreeList.OptionsCustomization.AllowQuickHideColumns = false;
            _histogramMetricsTreeList.OptionsCustomization.ShowBandsInCustomizationForm = false;
            _histogramMetricsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            _histogramMetricsTreeList.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
            _histogramMetricsTreeList.OptionsView.ShowColumns = false;
            _histogramMetricsTreeList.OptionsView.ShowHorzLines = false;
            _histogramMetricsTreeList.OptionsView.ShowIndentAsRowStyle = true;
            _histogramMetricsTreeList.OptionsView.ShowIndicator = false;
            _histogramMetricsTreeList.OptionsView.ShowVertLines = false;
            _histogramMetricsTreeList.Size = new Size(466, 222);
            _histogramMetricsTreeList.TabIndex = 7;
            // 
            // _timePlotMetricsTreeList
            // 
            _timePlotMetricsTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            _timePlotMetricsTreeList.Location = new Point(6, 81);
            _timePlotMetricsTreeList.Margin = new Padding(0);
            _timePlotMetricsTreeList.Name = "_timePlotMetricsTreeList";
            _timePlotMetricsTreeList.OptionsBehavior.Editable = false;
            _timePlotMetricsTreeList.OptionsCustomization.AllowBandMoving = false;
            _timePlotMetricsTreeList.OptionsCustomization.AllowBandResizing = false;
            _timePlotMetricsTreeList.OptionsCustomization.AllowColumnMoving = false;
            _timePlotMetricsTreeList.OptionsCustomization.AllowColumnResizing = false;
            _timePlotMetricsTreeList.OptionsCustomization.AllowQuickHideColumns = false;
            _timePlotMetricsTreeList.OptionsCustomization.ShowBandsInCustomizationForm = false;
            _timePlotMetricsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            _timePlotMetricsTreeList.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
            _timePlotMetricsTreeList.OptionsView.ShowColumns = false;
            _timePlotMetricsTreeList.OptionsView.ShowHorzLines = false;
            _timePlotMetricsTreeList.OptionsView.ShowIndentAsRowStyle = true;
            _timePlotMetricsTreeList.OptionsView.ShowIndicator = false;
            _timePlotMetricsTreeList.OptionsView.ShowVertLines = false;
            _timePlotMetricsTreeList.Size = new Size(466, 402);
            _timePlotMetricsTreeList.TabIndex = 6;
            // 
            // _createMetricSimpleButton
            // 
            _createMetricSimpleButton.AutoWidthInLayoutControl = true;
            _createMetricSimpleButton.ImageOptions.Image = Properties.Resources.add_24x24;
            _createMetricSimpleButton.Location = new Point(333, 46);
            _createMetricSimpleButton.Name = "_createMetricSimpleButton";
            _createMetricSimpleButton.Size = new Size(32, 30);
            _createMetricSimpleButton.TabIndex = 35;
            // 
            // _deleteMetricSimpleButton
            // 
            _deleteMetricSimpleButton.AutoWidthInLayoutControl = true;
            _deleteMetricSimpleButton.ImageOptions.Image = Properties.Resources.trash_red_24x24;
            _deleteMetricSimpleButton.Location = new Point(405, 46);
            _deleteMetricSimpleButton.Name = "_deleteMetricSimpleButton";
            _deleteMetricSimpleButton.Size = new Size(32, 30);
            _deleteMetricSimpleButton.TabIndex = 36;
            // 
            // _saveToDefSimpleButton
            // 
            _saveToDefSimpleButton.AutoWidthInLayoutControl = true;
            _saveToDefSimpleButton.ImageOptions.Image = Properties.Resources.SaveAs_24x24;
            _saveToDefSimpleButton.Location = new Point(441, 46);
            _saveToDefSimpleButton.Name = "_saveToDefSimpleButton";
            _saveToDefSimpleButton.Size = new Size(32, 30);
            _saveToDefSimpleButton.TabIndex = 37;
            // 
            // _rootLayoutControlGroup
            // 
            _rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            _rootLayoutControlGroup.GroupBordersVisible = false;
            _rootLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] { _scanDatesLayoutControlGroup, _selectSwellsLayoutControlGroup, _metricsListLayoutControlGroup, _selectTimeLabel, _selectSwellsSimpleLabelItem, _tabButtonsLayoutControlItem, _mainButtonsLayoutControlGroup, _selectMetricHeaderLayoutControlGroup });
            _rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            _rootLayoutControlGroup.Location = new Point(0, 0);
            _rootLayoutControlGroup.Name = "Root";
            columnDefinition1.SizeType = SizeType.Absolute;
            columnDefinition1.Width = 475D;
            columnDefinition2.SizeType = SizeType.Percent;
            columnDefinition2.Width = 1D;
            columnDefinition3.SizeType = SizeType.Absolute;
            columnDefinition3.Width = 125D;
            columnDefinition4.SizeType = SizeType.Percent;
            columnDefinition4.Width = 1D;
            columnDefinition5.SizeType = SizeType.Percent;
            columnDefinition5.Width = 98D;
            _rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] { columnDefinition1, columnDefinition2, columnDefinition3, columnDefinition4, columnDefinition5 });
            rowDefinition1.Height = 44D;
            rowDefinition1.SizeType = SizeType.Absolute;
            rowDefinition2.Height = 34D;
            rowDefinition2.SizeType = SizeType.Absolute;
            rowDefinition3.Height = 100D;
            rowDefinition3.SizeType = SizeType.Percent;
            rowDefinition4.Height = 30D;
            rowDefinition4.SizeType = SizeType.Absolute;
            _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] { rowDefinition1, rowDefinition2, rowDefinition3, rowDefinition4 });
            _rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _rootLayoutControlGroup.Size = new Size(1200, 516);
            _rootLayoutControlGroup.TextVisible = false;
            // 
            // _scanDatesLayoutControlGroup
            // 
            _scanDatesLayoutControlGroup.GroupBordersVisible = false;
            _scanDatesLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] { _timeSelectorLayoutControl, _selectTimeButtonsLayoutControlItem });
            _scanDatesLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            _scanDatesLayoutControlGroup.Location = new Point(481, 78);
            _scanDatesLayoutControlGroup.Name = "_scanDatesLayoutControlGroup";
            columnDefinition6.SizeType = SizeType.Percent;
            columnDefinition6.Width = 100D;
            _scanDatesLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] { columnDefinition6 });
            rowDefinition5.Height = 40D;
            rowDefinition5.SizeType = SizeType.Absolute;
            rowDefinition6.Height = 100D;
            rowDefinition6.SizeType = SizeType.Percent;
            _scanDatesLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] { rowDefinition5, rowDefinition6 });
            _scanDatesLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 2;
            _scanDatesLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 2;
            _scanDatesLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            _scanDatesLayoutControlGroup.Size = new Size(125, 408);
            // 
            // _timeSelectorLayoutControl
            // 
            _timeSelectorLayoutControl.Control = _dateTimePicker;
            _timeSelectorLayoutControl.Location = new Point(0, 40);
            _timeSelectorLayoutControl.MinSize = new Size(104, 40);
            _timeSelectorLayoutControl.Name = "_timeSelectorLayoutControl";
            _timeSelectorLayoutControl.OptionsTableLayoutItem.RowIndex = 1;
            _timeSelectorLayoutControl.Size = new Size(125, 368);
            _timeSelectorLayoutControl.SizeConstraintsType = SizeConstraintsType.Custom;
            _timeSelectorLayoutControl.Text = " ";
            _timeSelectorLayoutControl.TextLocation = DevExpress.Utils.Locations.Right;
            _timeSelectorLayoutControl.TextSize = new Size(0, 0);
            _timeSelectorLayoutControl.TextVisible = false;
            // 
            // _selectTimeButtonsLayoutControlItem
            // 
            _selectTimeButtonsLayoutControlItem.Control = panel1;
            _selectTimeButtonsLayoutControlItem.Location = new Point(0, 0);
            _selectTimeButtonsLayoutControlItem.Name = "_selectTimeButtonsLayoutControlItem";
            _selectTimeButtonsLayoutControlItem.Size = new Size(125, 40);
            _selectTimeButtonsLayoutControlItem.Text = " ";
            _selectTimeButtonsLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            _selectTimeButtonsLayoutControlItem.TextSize = new Size(0, 0);
            _selectTimeButtonsLayoutControlItem.TextVisible = false;
            // 
            // _selectSwellsLayoutControlGroup
            // 
            _selectSwellsLayoutControlGroup.GroupBordersVisible = false;
            _selectSwellsLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] { _vesselSwellSelectorLayoutControlItem, _groupByLayoutControlGroup });
            _selectSwellsLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            _selectSwellsLayoutControlGroup.Location = new Point(612, 78);
            _selectSwellsLayoutControlGroup.Name = "_selectSwellsLayoutControlGroup";
            columnDefinition7.SizeType = SizeType.Percent;
            columnDefinition7.Width = 100D;
            _selectSwellsLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] { columnDefinition7 });
            rowDefinition7.Height = 100D;
            rowDefinition7.SizeType = SizeType.Percent;
            rowDefinition8.Height = 32D;
            rowDefinition8.SizeType = SizeType.Absolute;
            _selectSwellsLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] { rowDefinition7, rowDefinition8 });
            _selectSwellsLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 4;
            _selectSwellsLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 2;
            _selectSwellsLayoutControlGroup.Size = new Size(588, 408);
            // 
            // _vesselSwellSelectorLayoutControlItem
            // 
            _vesselSwellSelectorLayoutControlItem.Control = _vesselSwellSelectionControl;
            _vesselSwellSelectorLayoutControlItem.Location = new Point(0, 0);
            _vesselSwellSelectorLayoutControlItem.Name = "_vesselSwellSelectorLayoutControlItem";
            _vesselSwellSelectorLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            _vesselSwellSelectorLayoutControlItem.Size = new Size(588, 376);
            _vesselSwellSelectorLayoutControlItem.TextSize = new Size(0, 0);
            _vesselSwellSelectorLayoutControlItem.TextVisible = false;
            // 
            // _groupByLayoutControlGroup
            // 
            _groupByLayoutControlGroup.GroupBordersVisible = false;
            _groupByLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] { _groupBySimpleLabelItem, _selectGroupinglayoutControlItem });
            _groupByLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            _groupByLayoutControlGroup.Location = new Point(0, 376);
            _groupByLayoutControlGroup.Name = "_groupByLayoutControlGroup";
            columnDefinition8.SizeType = SizeType.Absolute;
            columnDefinition8.Width = 125D;
            columnDefinition9.SizeType = SizeType.Absolute;
            columnDefinition9.Width = 150D;
            columnDefinition10.SizeType = SizeType.Percent;
            columnDefinition10.Width = 100D;
            _groupByLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] { columnDefinition8, columnDefinition9, columnDefinition10 });
            rowDefinition9.Height = 32D;
            rowDefinition9.SizeType = SizeType.Absolute;
            _groupByLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] { rowDefinition9 });
            _groupByLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 1;
            _groupByLayoutControlGroup.Size = new Size(588, 32);
            // 
            // _groupBySimpleLabelItem
            // 
            _groupBySimpleLabelItem.AllowHotTrack = false;
            _groupBySimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
            _groupBySimpleLabelItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            _groupBySimpleLabelItem.Location = new Point(0, 0);
            _groupBySimpleLabelItem.Name = "Label_groupBySimpleLabelItem";
            _groupBySimpleLabelItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 13, 2);
            _groupBySimpleLabelItem.Size = new Size(125, 32);
            _groupBySimpleLabelItem.Text = "Select Grouping";
            _groupBySimpleLabelItem.TextSize = new Size(122, 13);
            // 
            // _selectGroupinglayoutControlItem
            // 
            _selectGroupinglayoutControlItem.Control = _groupComboBoxEdit;
            _selectGroupinglayoutControlItem.Location = new Point(125, 0);
            _selectGroupinglayoutControlItem.Name = "_selectGroupinglayoutControlItem";
            _selectGroupinglayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            _selectGroupinglayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 9, 2);
            _selectGroupinglayoutControlItem.Size = new Size(150, 32);
            _selectGroupinglayoutControlItem.TextSize = new Size(0, 0);
            _selectGroupinglayoutControlItem.TextVisible = false;
            // 
            // _metricsListLayoutControlGroup
            // 
            _metricsListLayoutControlGroup.GroupBordersVisible = false;
            _metricsListLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] { _histogramMetricsListLayoutControlItem, _histoLayoutControlItem, _histoSettingsLabel, _timePlotMetricsListLayoutControlItem, _objectTracesMetricsLayoutControlItem, _doseResponseSpecLayoutControlItem });
            _metricsListLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            _metricsListLayoutControlGroup.Location = new Point(0, 78);
            _metricsListLayoutControlGroup.Name = "_metricsListLayoutControlGroup";
            columnDefinition11.SizeType = SizeType.Percent;
            columnDefinition11.Width = 100D;
            _metricsListLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] { columnDefinition11 });
            rowDefinition10.Height = 60D;
            rowDefinition10.SizeType = SizeType.Percent;
            rowDefinition11.Height = 28D;
            rowDefinition11.SizeType = SizeType.Absolute;
            rowDefinition12.Height = 40D;
            rowDefinition12.SizeType = SizeType.Percent;
            _metricsListLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] { rowDefinition10, rowDefinition11, rowDefinition12 });
            _metricsListLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 2;
            _metricsListLayoutControlGroup.Size = new Size(475, 408);
            // 
            // _histogramMetricsListLayoutControlItem
            // 
            _histogramMetricsListLayoutControlItem.Control = _histogramMetricsTreeList;
            _histogramMetricsListLayoutControlItem.Location = new Point(0, 0);
            _histogramMetricsListLayoutControlItem.MinSize = new Size(300, 20);
            _histogramMetricsListLayoutControlItem.Name = "_histogramMetricsListLayoutControlItem";
            _histogramMetricsListLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 3, 3, 3);
            _histogramMetricsListLayoutControlItem.Size = new Size(475, 228);
            _histogramMetricsListLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            _histogramMetricsListLayoutControlItem.TextSize = new Size(0, 0);
            _histogramMetricsListLayoutControlItem.TextVisible = false;
            // 
            // _histoLayoutControlItem
            // 
            _histoLayoutControlItem.Control = _histogramSettingsPanel;
            _histoLayoutControlItem.Location = new Point(0, 256);
            _histoLayoutControlItem.Name = "_histoLayoutControlItem";
            _histoLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            _histoLayoutControlItem.Size = new Size(475, 152);
            _histoLayoutControlItem.Text = " ";
            _histoLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            _histoLayoutControlItem.TextSize = new Size(0, 0);
            _histoLayoutControlItem.TextVisible = false;
            _histoLayoutControlItem.TrimClientAreaToControl = false;
            // 
            // _histoSettingsLabel
            // 
            _histoSettingsLabel.AllowHotTrack = false;
            _histoSettingsLabel.Location = new Point(0, 228);
            _histoSettingsLabel.Name = "_histoSettingsLabel";
            _histoSettingsLabel.OptionsTableLayoutItem.RowIndex = 1;
            _histoSettingsLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            _histoSettingsLabel.Size = new Size(475, 28);
            _histoSettingsLabel.Text = "Select Histogram Settings";
            _histoSettingsLabel.TextSize = new Size(122, 13);
            // 
            // _timePlotMetricsListLayoutControlItem
            // 
            _timePlotMetricsListLayoutControlItem.Control = _timePlotMetricsTreeList;
            _timePlotMetricsListLayoutControlItem.Location = new Point(0, 0);
            _timePlotMetricsListLayoutControlItem.MinSize = new Size(300, 20);
            _timePlotMetricsListLayoutControlItem.Name = "_timePlotMetricsListLayoutControlItem";
            _timePlotMetricsListLayoutControlItem.OptionsTableLayoutItem.RowSpan = 3;
            _timePlotMetricsListLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 3, 3, 3);
            _timePlotMetricsListLayoutControlItem.Size = new Size(475, 408);
            _timePlotMetricsListLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            _timePlotMetricsListLayoutControlItem.TextSize = new Size(0, 0);
            _timePlotMetricsListLayoutControlItem.TextVisible = false;
            // 
            // _objectTracesMetricsLayoutControlItem
            // 
            _objectTracesMetricsLayoutControlItem.Control = _objectTracesMetricsTreeList;
            _objectTracesMetricsLayoutControlItem.Location = new Point(0, 0);
            _objectTracesMetricsLayoutControlItem.MinSize = new Size(300, 20);
            _objectTracesMetricsLayoutControlItem.Name = "_objectTracesMetricsLayoutControlItem";
            _objectTracesMetricsLayoutControlItem.OptionsTableLayoutItem.RowSpan = 3;
            _objectTracesMetricsLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 3, 3, 3);
            _objectTracesMetricsLayoutControlItem.Size = new Size(475, 408);
            _objectTracesMetricsLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            _objectTracesMetricsLayoutControlItem.TextSize = new Size(0, 0);
            _objectTracesMetricsLayoutControlItem.TextVisible = false;
            // 
            // _doseResponseSpecLayoutControlItem
            // 
            _doseResponseSpecLayoutControlItem.Control = _doseResponseSpec;
            _doseResponseSpecLayoutControlItem.Location = new Point(0, 0);
            _doseResponseSpecLayoutControlItem.MinSize = new Size(300, 20);
            _doseResponseSpecLayoutControlItem.Name = "_doseResponseSpecLayoutControlItem";
            _doseResponseSpecLayoutControlItem.OptionsTableLayoutItem.RowSpan = 3;
            _doseResponseSpecLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 3, 3, 3);
            _doseResponseSpecLayoutControlItem.Size = new Size(475, 408);
            _doseResponseSpecLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            _doseResponseSpecLayoutControlItem.TextSize = new Size(0, 0);
            _doseResponseSpecLayoutControlItem.TextVisible = false;
            // 
            // _selectTimeLabel
            // 
            _selectTimeLabel.AllowHotTrack = false;
            _selectTimeLabel.AppearanceItemCaption.Options.UseTextOptions = true;
            _selectTimeLabel.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            _selectTimeLabel.Location = new Point(481, 44);
            _selectTimeLabel.Name = "_groupBySimpleLabelItem";
            _selectTimeLabel.OptionsTableLayoutItem.ColumnIndex = 2;
            _selectTimeLabel.OptionsTableLayoutItem.RowIndex = 1;
            _selectTimeLabel.Size = new Size(125, 34);
            _selectTimeLabel.Text = "Select Scans";
            _selectTimeLabel.TextSize = new Size(122, 13);
            // 
            // _selectSwellsSimpleLabelItem
            // 
            _selectSwellsSimpleLabelItem.AllowHotTrack = false;
            _selectSwellsSimpleLabelItem.Location = new Point(612, 44);
            _selectSwellsSimpleLabelItem.Name = "_selectSwellsSimpleLabelItem";
            _selectSwellsSimpleLabelItem.OptionsTableLayoutItem.ColumnIndex = 4;
            _selectSwellsSimpleLabelItem.OptionsTableLayoutItem.RowIndex = 1;
            _selectSwellsSimpleLabelItem.Size = new Size(588, 34);
            _selectSwellsSimpleLabelItem.Text = "Select Wells";
            _selectSwellsSimpleLabelItem.TextSize = new Size(122, 13);
            // 
            // _tabButtonsLayoutControlItem
            // 
            _tabButtonsLayoutControlItem.Control = calcu;
            _tabButtonsLayoutControlItem.Location = new Point(0, 0);
            _tabButtonsLayoutControlItem.Name = "_tabButtonsLayoutControlItem";
            _tabButtonsLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 5;
            _tabButtonsLayoutControlItem.Size = new Size(1200, 44);
            _tabButtonsLayoutControlItem.TextSize = new Size(0, 0);
            _tabButtonsLayoutControlItem.TextVisible = false;
            // 
            // _mainButtonsLayoutControlGroup
            // 
            _mainButtonsLayoutControlGroup.GroupBordersVisible = false;
            _mainButtonsLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] { _graphLayoutControlItem, _vesselGraphLayoutControlItem, emptySpaceItem1, _exportLayoutControlItem });
            _mainButtonsLayoutControlGroup.Location = new Point(612, 486);
            _mainButtonsLayoutControlGroup.Name = "_mainButtonsLayoutControlGroup";
            _mainButtonsLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 4;
            _mainButtonsLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 3;
            _mainButtonsLayoutControlGroup.Size = new Size(588, 30);
            // 
            // _graphLayoutControlItem
            // 
            _graphLayoutControlItem.Control = _graphButton;
            _graphLayoutControlItem.Location = new Point(479, 0);
            _graphLayoutControlItem.Name = "_graphLayoutControlItem";
            _graphLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 2;
            _graphLayoutControlItem.Size = new Size(40, 30);
            _graphLayoutControlItem.TextSize = new Size(0, 0);
            _graphLayoutControlItem.TextVisible = false;
            // 
            // _vesselGraphLayoutControlItem
            // 
            _vesselGraphLayoutControlItem.Control = _vesselGraphButton;
            _vesselGraphLayoutControlItem.Location = new Point(406, 0);
            _vesselGraphLayoutControlItem.Name = "_vesselGraphLayoutControlItem";
            _vesselGraphLayoutControlItem.Size = new Size(73, 30);
            _vesselGraphLayoutControlItem.TextSize = new Size(0, 0);
            _vesselGraphLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new Point(0, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(406, 30);
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // _exportLayoutControlItem
            // 
            _exportLayoutControlItem.Control = _exportSimpleButton;
            _exportLayoutControlItem.Location = new Point(519, 0);
            _exportLayoutControlItem.Name = "_exportLayoutControlItem";
            _exportLayoutControlItem.Size = new Size(69, 30);
            _exportLayoutControlItem.TextSize = new Size(0, 0);
            _exportLayoutControlItem.TextVisible = false;
            // 
            // _selectMetricHeaderLayoutControlGroup
            // 
            _selectMetricHeaderLayoutControlGroup.GroupBordersVisible = false;
            _selectMetricHeaderLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] { _selectMetricLabel, _metricsLayoutControlGroup });
            _selectMetricHeaderLayoutControlGroup.Location = new Point(0, 44);
            _selectMetricHeaderLayoutControlGroup.Name = "_selectMetricHeaderLayoutControlGroup";
            _selectMetricHeaderLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 1;
            _selectMetricHeaderLayoutControlGroup.Size = new Size(475, 34);
            // 
            // _selectMetricLabel
            // 
            _selectMetricLabel.AllowHotTrack = false;
            _selectMetricLabel.Location = new Point(0, 0);
            _selectMetricLabel.Name = "_selectMetricLabel";
            _selectMetricLabel.OptionsTableLayoutItem.RowIndex = 1;
            _selectMetricLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            _selectMetricLabel.Size = new Size(331, 34);
            _selectMetricLabel.Text = "Select Metric";
            _selectMetricLabel.TextSize = new Size(122, 13);
            // 
            // _metricsLayoutControlGroup
            // 
            _metricsLayoutControlGroup.GroupBordersVisible = false;
            _metricsLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] { _editMetricLayoutControlItem, _createMetricLayoutControlItem, _deleteMetricLayoutControlItem, _saveToDefLayoutControlItem });
            _metricsLayoutControlGroup.Location = new Point(331, 0);
            _metricsLayoutControlGroup.Name = "_metricsLayoutControlGroup";
            _metricsLayoutControlGroup.Size = new Size(144, 34);
            // 
            // _editMetricLayoutControlItem
            // 
            _editMetricLayoutControlItem.Control = _editMetricSimpleButton;
            _editMetricLayoutControlItem.Location = new Point(36, 0);
            _editMetricLayoutControlItem.Name = "_editMetricLayoutControlItem";
            _editMetricLayoutControlItem.Size = new Size(36, 34);
            _editMetricLayoutControlItem.TextSize = new Size(0, 0);
            _editMetricLayoutControlItem.TextVisible = false;
            // 
            // _createMetricLayoutControlItem
            // 
            _createMetricLayoutControlItem.Control = _createMetricSimpleButton;
            _createMetricLayoutControlItem.Location = new Point(0, 0);
            _createMetricLayoutControlItem.Name = "_createMetricLayoutControlItem";
            _createMetricLayoutControlItem.Size = new Size(36, 34);
            _createMetricLayoutControlItem.TextSize = new Size(0, 0);
            _createMetricLayoutControlItem.TextVisible = false;
            // 
            // _deleteMetricLayoutControlItem
            // 
            _deleteMetricLayoutControlItem.Control = _deleteMetricSimpleButton;
            _deleteMetricLayoutControlItem.Location = new Point(72, 0);
            _deleteMetricLayoutControlItem.Name = "_deleteMetricLayoutControlItem";
            _deleteMetricLayoutControlItem.Size = new Size(36, 34);
            _deleteMetricLayoutControlItem.TextSize = new Size(0, 0);
            _deleteMetricLayoutControlItem.TextVisible = false;
            // 
            // _saveToDefLayoutControlItem
            // 
            _saveToDefLayoutControlItem.Control = _saveToDefSimpleButton;
            _saveToDefLayoutControlItem.Location = new Point(108, 0);
            _saveToDefLayoutControlItem.Name = "_saveToDefLayoutControlItem";
            _saveToDefLayoutControlItem.Size = new Size(36, 34);
            _saveToDefLayoutControlItem.TextSize = new Size(0, 0);
            _saveToDefLayoutControlItem.TextVisible = false;
            // 
            // _selectHistoSettingsSimpleLabelItem
            // 
            _selectHistoSettingsSimpleLabelItem.AllowHotTrack = false;
            _selectHistoSettingsSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
            _selectHistoSettingsSimpleLabelItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            _selectHistoSettingsSimpleLabelItem.Location = new Point(0, 0);
            _selectHistoSettingsSimpleLabelItem.Name = "_selectHistoSettingsSimpleLabelItem";
            _selectHistoSettingsSimpleLabelItem.Size = new Size(487, 20);
            _selectHistoSettingsSimpleLabelItem.Text = "Select Histogram Settings";
            _selectHistoSettingsSimpleLabelItem.TextSize = new Size(93, 13);
            // 
            // _metricClassImageList
            // 
            _metricClassImageList.ColorDepth = ColorDepth.Depth8Bit;
            _metricClassImageList.ImageSize = new Size(16, 16);
            _metricClassImageList.TransparentColor = Color.Transparent;
            // 
            // GraphSpecificationView
            // 
            Controls.Add(_layoutControl);
            Name = "GraphSpecificationView";
            Size = new Size(1200, 516);
            ((System.ComponentModel.ISupportInitialize)(_mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_layoutControl)).EndInit();
            _layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_objectTracesMetricsTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_groupComboBoxEdit.Properties)).EndInit();
            calcu.ResumeLayout(false);
            panel1.ResumeLayout(false);
            _histogramSettingsPanel.ResumeLayout(false);
            _histogramSettingsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_histoBin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_histoMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_histoMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_vesselSwellSelectionControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_histogramMetricsTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_timePlotMetricsTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_scanDatesLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_timeSelectorLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_selectTimeButtonsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_selectSwellsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_vesselSwellSelectorLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_groupByLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_groupBySimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_selectGroupinglayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_metricsListLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_histogramMetricsListLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_histoLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_histoSettingsLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_timePlotMetricsListLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_objectTracesMetricsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_doseResponseSpecLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_selectTimeLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_selectSwellsSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_tabButtonsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_mainButtonsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_graphLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_vesselGraphLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_exportLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_selectMetricHeaderLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_selectMetricLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_metricsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_editMetricLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_createMetricLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_deleteMetricLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_saveToDefLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_selectHistoSettingsSimpleLabelItem)).EndInit();
            ResumeLayout(false);
        }
    }
}
