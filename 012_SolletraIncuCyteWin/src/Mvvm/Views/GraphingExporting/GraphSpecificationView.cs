/*
 * Builds the graph-specification window: metric trees for time plots, histograms and object
 * traces, a vessel and swell selector, a scan-time picker, histogram range and bin settings, and
 * the action buttons, all tied to a GraphSpecificationViewModel taken from an MVVMContext. The
 * constructor reads the designed layout, obtains the view model, hands it the
 * concentration-response sub-view's model and registers this view and a dispatcher as services. It
 * then applies styles and event handlers before attaching bindings and commands through the fluent
 * API. The focus-change handler and the key-up handler of the time-plot tree share _oldNode so the
 * arrow keys can jump between metric groups. When the parent form starts closing, the view model's
 * ViewIsClosing flag is set.
 */
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraWaitForm;
using Solletra.IncuCyte.Client.Mvvm.Services.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using DevExpress.Utils.MVVM.Services;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Mvvm.Services;
using Solletra.Win.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solletra.Win;
namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;

[DevExpress.Utils.MVVM.UI.ViewType("GraphingExporting.GraphSpecification")]
public partial class GraphSpecificationView : GraphSpecificationViewBase, IGraphSpecificationViewService, IWindowView
{
    private double _intialHeightOfTimeButtons;

    /// <summary>
    /// Node that was focused before the last focus change in the time-plot tree, written by its
    /// BeforeFocusNode handler and read by its KeyUp handler; it stays null until the first focus
    /// change.
    /// </summary>
    private TreeListNode _oldNode;

    private IContainer components;

    /// <summary>
    /// Supplies the view model and holds the services registered for it.
    /// </summary>
    private MVVMContext _mvvmContext;

    private SnLayoutControl _layoutControl;

    private LayoutControlGroup _rootLayoutControlGroup;

    private TreeList _timePlotMetricsTreeList;

    private TreeList _histogramMetricsTreeList;

    private SnSelectableUltraFlatButton _histogramMetricsSimpleButton;

    private SnSelectableUltraFlatButton _timePlotMetricsSimpleButton;

    private LayoutControlGroup _metricsLayoutControlGroup;

    private LayoutControlGroup _scanDatesLayoutControlGroup;

    private LayoutControlItem _timePlotMetricsListLayoutControlItem;

    private LayoutControlItem _histogramMetricsListLayoutControlItem;

    private LayoutControlGroup _metricsListLayoutControlGroup;

    private LayoutControlGroup _groupByLayoutControlGroup;

    private SimpleLabelItem _groupBySimpleLabelItem;

    private LayoutControlGroup _selectSwellsLayoutControlGroup;

    private SimpleLabelItem _selectSwellsSimpleLabelItem;

    private VesselSwellSelectionControl _vesselSwellSelectionControl;

    private LayoutControlItem _vesselSwellSelectorLayoutControlItem;

    private SnSimpleButton _graphButton;

    private SnSimpleButton _vesselGraphButton;

    private Panel _histogramSettingsPanel;

    private LayoutControlItem _histoLayoutControlItem;

    private System.Windows.Forms.Label _histoAutoscaleLabel;

    private System.Windows.Forms.Label _minLabel;

    private SnSpinEdit _histoMax;

    private SnSpinEdit _histoMin;

    private System.Windows.Forms.Label _maxLabel;

    private SnRoundToggleSwitchControl _autoScaleHistogramToggle;

    private System.Windows.Forms.Label _binLabel;

    private SnSpinEdit _histoBin;

    private SnDateTimePicker _dateTimePicker;

    private LayoutControlItem _timeSelectorLayoutControl;

    private SimpleButton _deselectAllTimesButton;

    private SimpleButton _selectAllTimesButton;

    private SimpleLabelItem _selectTimeLabel;

    private Panel panel1;

    private LayoutControlItem _selectTimeButtonsLayoutControlItem;

    private SimpleLabelItem _selectHistoSettingsSimpleLabelItem;

    private SimpleLabelItem _histoSettingsLabel;

    private SimpleLabelItem _selectMetricLabel;

    private Panel calcu;

    private LayoutControlItem _tabButtonsLayoutControlItem;

    private SnComboBoxEdit _groupComboBoxEdit;

    private LayoutControlItem _selectGroupinglayoutControlItem;

    private ProgressPanel _histoProgressPanel;

    private LayoutControlGroup _mainButtonsLayoutControlGroup;

    private LayoutControlItem _graphLayoutControlItem;

    private LayoutControlItem _vesselGraphLayoutControlItem;

    private EmptySpaceItem emptySpaceItem1;

    private SnSimpleButton _exportSimpleButton;

    private LayoutControlItem _exportLayoutControlItem;

    private SnSelectableUltraFlatButton _objectTracesSimpleButton;

    private TreeList _objectTracesMetricsTreeList;

    private LayoutControlItem _objectTracesMetricsLayoutControlItem;

    private SimpleButton _editMetricSimpleButton;

    private LayoutControlGroup _selectMetricHeaderLayoutControlGroup;

    private LayoutControlItem _editMetricLayoutControlItem;

    private SimpleButton _createMetricSimpleButton;

    private SimpleButton _deleteMetricSimpleButton;

    private SimpleButton _saveToDefSimpleButton;

    private LayoutControlItem _createMetricLayoutControlItem;

    private LayoutControlItem _deleteMetricLayoutControlItem;

    private LayoutControlItem _saveToDefLayoutControlItem;

    private System.Windows.Forms.ImageList _metricClassImageList;

    private SnSelectableUltraFlatButton _doseResponseSimpleButton;

    private DoseResponseGraphSpecView _doseResponseSpec;

    private LayoutControlItem _doseResponseSpecLayoutControlItem;

    public GraphSpecificationView()
    {
        // The scan-times row's designed height, which OnSelectedMetricTypeChanged gives back to time plots.
        _intialHeightOfTimeButtons = _scanDatesLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[0].Height;
        // The view model comes from the MVVM context rather than being constructed here.
        ViewModel = _mvvmContext.GetViewModel<GraphSpecificationViewModel>();
        // The concentration response page's own view model holds its metric, compound and limits.
        ViewModel.DoseResponseSpec = _doseResponseSpec.ViewModel;
        // Registering the view lets the view model reach it as an IGraphSpecificationViewService.
        _mvvmContext.RegisterService(this);
        // The DevExpress dispatcher service gives the view model a way to run work on the UI
        // thread.
        _mvvmContext.RegisterService(DispatcherService.Create());

        InitializeStyles();
        InitializeEventing();
        InitializeTooltips();

        // One fluent API object, typed to the view model, is shared by the binding and command
        // setup.
        var fluentApi = _mvvmContext.OfType<GraphSpecificationViewModel>();
        InitializeBindings(fluentApi);
        BindCommands(fluentApi);
    }

    private void InitializeStyles()
    {
        _rootLayoutControlGroup.AppearanceGroup.BackColor = SolletraWinConstants.BackColorLight;

        this.InitializeMetricButton(_timePlotMetricsSimpleButton);
        this.InitializeMetricButton(_histogramMetricsSimpleButton);
        this.InitializeMetricButton(_objectTracesSimpleButton);
        this.InitializeMetricButton(_doseResponseSimpleButton);

        this.InitializeMetricsTree(_timePlotMetricsTreeList);
        this.InitializeMetricsTree(_histogramMetricsTreeList);
        this.InitializeMetricsTree(_objectTracesMetricsTreeList);

        InitializeLabel(_groupBySimpleLabelItem);
        InitializeLabel(_selectSwellsSimpleLabelItem);
        InitializeLabel(_selectTimeLabel);
        InitializeLabel(_histoSettingsLabel);
        InitializeLabel(_selectMetricLabel);

        _histoAutoscaleLabel.ApplyStandardLookAndFeel();
        _binLabel.ApplyStandardLookAndFeel();
        _minLabel.ApplyStandardLookAndFeel();
        _maxLabel.ApplyStandardLookAndFeel();
        _createMetricSimpleButton.ApplyIconButtonLookAndFeel();
        _editMetricSimpleButton.ApplyIconButtonLookAndFeel();
        _deleteMetricSimpleButton.ApplyIconButtonLookAndFeel();
        _saveToDefSimpleButton.ApplyIconButtonLookAndFeel();

        // Each action button is styled together with its layout item.
        _graphButton.ApplyStandardLookAndFeel(_graphLayoutControlItem, true);
        _vesselGraphButton.ApplyStandardLookAndFeel(_vesselGraphLayoutControlItem, true);
        _exportSimpleButton.ApplyStandardLookAndFeel(_exportLayoutControlItem, true);
        // The graph button's item takes the vessel-graph item's minimum size, so both buttons get
        // the same minimum size.
        _graphLayoutControlItem.MinSize = _vesselGraphLayoutControlItem.MinSize;

        _vesselSwellSelectionControl.ScanPatternColor = IncuCyteWinConstants.VesselColors.ScanPattern;
        _vesselSwellSelectionControl.SelectedSectorColor = IncuCyteWinConstants.VesselColors.SelectedSector;
        _vesselSwellSelectionControl.VesselColor = IncuCyteWinConstants.VesselColors.Vessel;
        _vesselSwellSelectionControl.VesselLabelColor = IncuCyteWinConstants.VesselColors.VesselLabel;
        _vesselSwellSelectionControl.VesselOutlineColor = IncuCyteWinConstants.VesselColors.VesselOutline;
        _vesselSwellSelectionControl.ShowRightClickContextMenu = true;

        _autoScaleHistogramToggle.UpdatePalette(SnRoundTogglePresetColorPalettes.SnLightRoundToggleSwitchPalette);
        // A transparent background lets the panel colour show around the round toggle.
        _autoScaleHistogramToggle.BackColor = System.Drawing.Color.Transparent;

        _groupComboBoxEdit.ApplyStandardLookAndFeel();
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        // Compares against the primary screen only: if the parent form is wider or taller than
        // that screen, it is resized to the working area; for example, a 1000×1200 form on a
        // 1920×1080 screen fails the height test and is resized.
        if (Screen.PrimaryScreen.Bounds.Width < base.ParentForm.Width ||
            Screen.PrimaryScreen.Bounds.Height < base.ParentForm.Height)
        {
            base.ParentForm.IcSizeToWorkingArea();
        }

        this.Focus();
        // Closing is observed on the parent form, because that form owns the window.
        base.ParentForm.FormClosing += ParentForm_FormClosing;
    }

    private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        base.ViewModel.ViewIsClosing = true; 
    }

    /// <summary>
    /// Runs each time the view is activated, refreshing the group-by items and histogram state from
    /// the view model.
    /// </summary>
    protected override void OnActivateView()
    {
        base.OnActivateView();

        UpdateGroupByComboboxItems();

        // Setting Checked alone may leave the handler unrun, so the handler is then called
        // directly and its effect applies on every activation, whatever the previous value.
        _autoScaleHistogramToggle.Checked = 
        base.ViewModel.AutoScaleHistogramSettings;
        _autoScaleHistogramToggle_CheckedChanged(); 
 
        // The time-plot and histogram trees are expanded here; the object-traces tree is left as
        // it is.
        ExpandTreeView(_timePlotMetricsTreeList);
        ExpandTreeView(_histogramMetricsTreeList);
    }

    /// <summary>
    /// Expands every top-level node except one whose first-column text is exactly "Scan Metrics"
    /// (case-sensitive compare); child nodes are not expanded. Afterwards the tree scrolls back to
    /// its first row.
    /// </summary>
    private void ExpandTreeView(TreeList tree)
    {
        for (int i = 0; i < tree.Nodes.Count; i++)
        {
            if (string.Compare( tree.Nodes[i].GetDisplayText(0), 
                "Scan Metrics") != 0) 
            {
                tree.Nodes[i].Expand();
            }
        }

        tree.TopVisibleNodeIndex = 0;
    }

    /// <summary>
    /// Sets the normal, disabled and hovered appearances and the focus rectangle on a metric-type
    /// button.
    /// </summary>
    private void InitializeMetricButton(SnSelectableUltraFlatButton button)
    {
        button.UseDefinedAppearances = true;
        button.Appearance.BackColor = SolletraWinConstants.BackColorNormal;
        button.Appearance.Font = SolletraWinConstants.Button.Font;
        button.Appearance.ForeColor = SolletraWinConstants.InactiveTextColor;
        button.AppearanceDisabled.ForeColor = SolletraWinConstants.DisabledTextColor;
        button.AppearanceHovered.ForeColor = Color.White;
        button.ShowFocusRectangle = DefaultBoolean.True;
    }

    private void InitializeMetricsTree(TreeList metricsTree)
    {
        // The tree gets a single "Metric" column at index 0, which is the column ExpandTreeView
        // reads its display text from.
        DevExpress.XtraTreeList.Columns.TreeListColumn metricsColumn = metricsTree.Columns.Add();
        metricsColumn.Caption = "Metric";
        metricsColumn.VisibleIndex = 0;

        metricsTree.Appearance.Row.Assign(SolletraWinConstants.TreeList.Node.Appearance);
        metricsTree.Appearance.FocusedRow.Assign(SolletraWinConstants.TreeList.SelectedNode.Appearance);
        metricsTree.Appearance.HideSelectionRow.Assign(SolletraWinConstants.TreeList.SelectedNode.Appearance);
    }

    private void InitializeLabel(SimpleLabelItem label)
    {
        // A new bold Font is created for each label, based on the read-only font.
        label.AppearanceItemCaption.Font = new Font(SolletraWinConstants.ReadOnlyFont, FontStyle.Bold);
        label.AppearanceItemCaption.ForeColor = SystemColors.ControlText;
    }

    /// <summary>
    /// All three trees share OnBeforeFocusNode and have their own focus-changed handlers; only the
    /// time-plot and histogram trees react to expansion. Only the time-plot tree gets the second
    /// BeforeFocusNode handler, the KeyUp handler for group jumps and the state-image handler.
    /// </summary>
    private void InitializeEventing()
    {
        _timePlotMetricsTreeList.BeforeFocusNode += OnBeforeFocusNode;
        _histogramMetricsTreeList.BeforeFocusNode += OnBeforeFocusNode;
        _objectTracesMetricsTreeList.BeforeFocusNode += OnBeforeFocusNode;
        _timePlotMetricsTreeList.FocusedNodeChanged += OnTimePlotMetricNodeChanged;
        _histogramMetricsTreeList.FocusedNodeChanged += OnHistogramMetricNodeChanged;
        _objectTracesMetricsTreeList.FocusedNodeChanged += OnObjectTracesMetricNodeChanged;
        _timePlotMetricsTreeList.AfterExpand += OnTimePlotMetricGroupExpanded;
        _histogramMetricsTreeList.AfterExpand += OnHistogramMetricGroupExpanded;
        _timePlotMetricsTreeList.KeyUp += _timePlotMetricsTreeList_KeyUp;
        _timePlotMetricsTreeList.BeforeFocusNode += _timePlotMetricsTreeList_BeforeFocusNode;
        _vesselSwellSelectionControl.SelectedSwellsChanged += OnSelectedSwellsChanged;
        _dateTimePicker.SelectionChanged += _dateTimePicker_SelectedChanged;
        _selectAllTimesButton.Click += _selectAllTimesButton_Click;
        _deselectAllTimesButton.Click += _deselectAllTimesButton_Click;
        _groupComboBoxEdit.SelectedValueChanged += _groupComboBoxEdit_SelectedValueChanged;
        _autoScaleHistogramToggle.CheckedChanged += _autoScaleHistogramToggle_CheckedChanged;
        _histoMin.EditValueChanged += _histoMin_ValueChanged;
        _histoMax.EditValueChanged += _histoMax_ValueChanged;
        _histoBin.EditValueChanged += _histoBin_ValueChanged;
        _timePlotMetricsTreeList.GetStateImage += _timePlotMetricsTreeList_GetStateImage;
    }

    private void _timePlotMetricsTreeList_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
    {
        // Records the node losing focus so KeyUp knows where the arrow-key move started.
        _oldNode = e.OldNode;
    }

    /// <summary>
    /// Makes Up and Down cross group boundaries. Up from a first child moves to the last child of
    /// the nearest earlier group that has children, and Down from a last child moves to the first
    /// child of the nearest later group that has any. For example, with groups A(a1, a2) and B(b1),
    /// Up from b1 focuses a2. If no such node exists, the key is left to the tree.
    /// </summary>
    private void _timePlotMetricsTreeList_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        TreeListNode nodeToFocus = null;
        TreeListNode oldNode = _oldNode;

        if (oldNode == null)
        {
            // Nothing has changed focus yet, so there is no starting node to jump from.
            return;
        }

        if (e.KeyCode == Keys.Up && oldNode.PrevNode == null)
        {
            TreeListNode lastNode = FindLastChildNodeOfParentNodeAbove(oldNode);

            if (lastNode != null)
            {
                nodeToFocus = lastNode;
            }
        }
        else if (e.KeyCode == Keys.Down && oldNode.NextNode == null)
        {
            TreeListNode firstNode = FindFirstChildNodeOfParentNodeBelow(oldNode);

            if (firstNode != null)
            {
                nodeToFocus = firstNode;
            }
        }

        if (nodeToFocus != null)
        {
            // The key is marked handled and focus is set explicitly to the node in the
            // neighbouring group.
            e.Handled = true;
            _timePlotMetricsTreeList.FocusedNode = nodeToFocus;
        }
    }

    /// <summary>
    /// Walks the siblings after the node's parent in order and returns the first child of the first
    /// one that has children, so empty groups are skipped. It returns null for a top-level node,
    /// which has no parent, or when no later group has children.
    /// </summary>
    private TreeListNode FindFirstChildNodeOfParentNodeBelow(TreeListNode node)
    {
        for (TreeListNode nextNode = node?.ParentNode?.NextNode; nextNode != null; nextNode = nextNode.NextNode)
        {
            var firstChild = nextNode.Nodes.Count > 0 ? nextNode.Nodes[0] : null;

            if (firstChild != null)
            {
                 return firstChild;
            }
        }

        return null;
    }

    /// <summary>
    /// Mirror of FindFirstChildNodeOfParentNodeBelow: walks the siblings before the parent
    /// backwards and returns the last child of the nearest one that has children, or null.
    /// </summary>
    private TreeListNode FindLastChildNodeOfParentNodeAbove(TreeListNode node)
    {
        for (TreeListNode prevNode = node?.ParentNode?.PrevNode; prevNode != null; prevNode = prevNode.PrevNode)
        {
            var lastChild = prevNode.Nodes.Count > 0 ? prevNode.Nodes[prevNode.Nodes.Count - 1] : null;

            if (lastChild != null)
            {
                return lastChild;
            }
        }

        return null;
    }
}
