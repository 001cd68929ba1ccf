/*
 * Provides a WinForms panel where the user picks a metric from a two-level tree, picks a compound
 * group from a combo box, and edits three bound pairs in editors captioned Top, Bottom and Hill
 * Slope. The constructor gets the view model from _mvvmContext, then styles controls, wires
 * events, binds the editors' LowerValue/UpperValue and the combo's EditValue to view-model
 * properties, and sets triggers that rebuild the tree or combo list when the view model's
 * collections change. Each editor's state is cached per metric Text in a dictionary, so refocusing
 * a metric restores what was last entered for it, or a default. Tree focus and
 * ViewModel.SelectedMetric update each other in both directions.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
    [ViewType("GraphingExporting.DoseResponseGraphSpec")]
    public class DoseResponseGraphSpecView : DoseResponseGraphSpecViewBase
    {
        /// <summary>
        /// Caption for the single tree column; column headers are hidden by ShowColumns = false, so
        /// it is not shown on screen.
        /// </summary>
        private const string MetricColumnName = "Metric";

        #region Properties

        /// <summary>
        /// Keyed by a metric's Text and holding the string from the top editor's GetState, written
        /// on each StateChanged and read back when a tree node gains focus; the two maps below work
        /// the same way for bottom and slope.
        /// </summary>
        private Dictionary<string, string> TopConstraintsMap { get; set; } = new Dictionary<string, string>();
        private Dictionary<string, string> BottomConstraintsMap { get; set; } = new Dictionary<string, string>();
        private Dictionary<string, string> SlopeConstraintsMap { get; set; } = new Dictionary<string, string>();
        /// <summary>
        /// Node focused before the latest focus change, captured in BeforeFocusNode and read by the
        /// KeyUp handler.
        /// </summary>
        private TreeListNode _previousTreeNode;

        #endregion

        /// <summary>
        /// _mvvmContext and the editors are used at once here, so the designer-created controls
        /// must exist before this body runs.
        /// </summary>
        public DoseResponseGraphSpecView()
        {
            ViewModel = _mvvmContext.GetViewModel<DoseResponseGraphSpecViewModel>();
            // Registers this view with the MVVM context as a service the view model can request.
            _mvvmContext.RegisterService(this);

            InitializeStyles();
            InitializeProperties();
            InitializeEventing();

            var fluentApi = _mvvmContext.OfType<DoseResponseGraphSpecViewModel>();

            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
        }

        private void InitializeStyles()
        {
            _rootLayoutControl.ApplyStandardLookAndFeel();
            _selectCompoundComboBoxEdit.ApplyStandardLookAndFeel();
        }

        private void InitializeProperties()
        {
            InitializeLabel(_selectCompoundLayoutControlItem);
            InitializeLabel(_topPlateauSimpleLabelItem);
            InitializeLabel(_bottomPlateauSimpleLabelItem);
            InitializeLabel(_slopeSimpleLabelItem);
            InitializeLabel(_constraintsSimpleLabelItem);

            InitializeMinMaxEditor(_topBoundsMinMaxEditor);
            InitializeMinMaxEditor(_bottomBoundsMinMaxEditor);
            InitializeMinMaxEditor(_slopeBoundsMinMaxEditor);

            InitializeTreeList();
        }

        private void InitializeEventing()
        {
            // Saves the editor's state under the currently selected metric's Text, so
            // ViewModel.SelectedMetric must be set whenever an editor raises StateChanged.
            _topBoundsMinMaxEditor.StateChanged += (s, e) =>
            {
                var state = _topBoundsMinMaxEditor.GetState();
                TopConstraintsMap[ViewModel.SelectedMetric.Text] = state;
            };

            _bottomBoundsMinMaxEditor.StateChanged += (s, e) =>
            {
                var state = _bottomBoundsMinMaxEditor.GetState();
                BottomConstraintsMap[ViewModel.SelectedMetric.Text] = state;
            };

            _slopeBoundsMinMaxEditor.StateChanged += (s, e) =>
            {
                var state = _slopeBoundsMinMaxEditor.GetState();
                SlopeConstraintsMap[ViewModel.SelectedMetric.Text] = state;
            };

            // Group header nodes, which have children, refuse focus, so only leaf metric nodes can
            // become focused; the outgoing node is remembered first.
            _metricsTreeList.BeforeFocusNode += (s, e) =>
            {
                e.CanFocus = !e.Node.HasChildren;
                _previousTreeNode = e.OldNode;
            };
            _metricsTreeList.FocusedNodeChanged += FocusedNodeChangedEventHandler;
            // Up/Down step through the flat ViewModel.Metrics list from the previously focused
            // metric and stop at both ends. Example: at index 0, Up gives -1 and nothing changes;
            // if the old node was a group header its null Tag gives IndexOf -1, so Down selects
            // index 0. The new SelectedMetric then moves tree focus through the SelectedMetric
            // trigger.
            _metricsTreeList.KeyUp += (s, e) =>
            {
                if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)
                    return;

                if (_previousTreeNode == null)
                    return;

                var previousMetric = _previousTreeNode.Tag as ITimePlotMetric;

                if (e.KeyCode == Keys.Up)
                {
                    var currentIndex = ViewModel.Metrics.IndexOf(previousMetric);
                    if (currentIndex - 1 >= 0)
                        ViewModel.SelectedMetric = ViewModel.Metrics[currentIndex - 1];
                }
                else if (e.KeyCode == Keys.Down)
                {
                    var currentIndex = ViewModel.Metrics.IndexOf(previousMetric);
                    if (currentIndex + 1 < ViewModel.Metrics.Count)
                        ViewModel.SelectedMetric = ViewModel.Metrics[currentIndex + 1];
                }
            };
        }

        /// <summary>
        /// Each min/max editor's LowerValue and UpperValue map onto the matching Min and Max
        /// properties of the view model.
        /// </summary>
        private void InitializeBindings(MVVMContextFluentAPI<DoseResponseGraphSpecViewModel> fluentApi)
        {
            fluentApi.SetBinding(
                _selectCompoundComboBoxEdit,
                f => f.EditValue,
                vm => vm.SelectedCompoundGroup);
            
            fluentApi.SetBinding(
                _topBoundsMinMaxEditor,
                f => f.LowerValue,
                vm => vm.TopMinValue);
            fluentApi.SetBinding(
                _topBoundsMinMaxEditor,
                f => f.UpperValue,
                vm => vm.TopMaxValue);

            fluentApi.SetBinding(
                _bottomBoundsMinMaxEditor,
                f => f.LowerValue,
                vm => vm.BottomMinValue);
            fluentApi.SetBinding(
                _bottomBoundsMinMaxEditor,
                f => f.UpperValue,
                vm => vm.BottomMaxValue);
            
            fluentApi.SetBinding(
                _slopeBoundsMinMaxEditor,
                f => f.LowerValue,
                vm => vm.SlopeMinValue);
            fluentApi.SetBinding(
                _slopeBoundsMinMaxEditor,
                f => f.UpperValue,
                vm => vm.SlopeMaxValue);

            // The list passed to the trigger is not used; the rebuild reads ViewModel.Metrics
            // directly, then expands the new nodes.
            fluentApi.SetTrigger(
                vm => vm.Metrics,
                (List<ITimePlotMetric> metrics) =>
                {
                    SetMetricsTreeListItems();
                    ExpandMetricsTree();
                });

            // A SelectedMetric change coming from the view model moves tree focus, which raises
            // FocusedNodeChanged and reloads the editor states.
            fluentApi.SetTrigger(
                vm => vm.SelectedMetric,
                (ITimePlotMetric metric) =>
                {
                    SetFocusedMetric();
                });

            fluentApi.SetTrigger(
                vm => vm.CompoundGroups,
                (List<CompoundGroup> compounds) => { SetCompoundListItems(); });
        }

        private void BindCommands(MVVMContextFluentAPI<DoseResponseGraphSpecViewModel> fluentApi)
        {
        }

        #region Initialize Functions

        /// <summary>
        /// Builds a bold font from SolletraWinConstants.ReadOnlyFont and sets the caption to the
        /// system control-text color.
        /// </summary>
        private void InitializeLabel(BaseLayoutItem label)
        {
            label.AppearanceItemCaption.Font = new System.Drawing.Font(
                SolletraWinConstants.ReadOnlyFont,
                System.Drawing.FontStyle.Bold);

            label.AppearanceItemCaption.ForeColor =
                System.Drawing.SystemColors.ControlText;
        }
        
        /// <summary>
        /// Applies the shared editor setup: transparent background, standard look, spin mode and a
        /// context loaded with nulls.
        /// </summary>
        private void InitializeMinMaxEditor(FixedMinMaxEditor editor)
        {
            editor.Appearance.BackColor = System.Drawing.Color.Transparent;
            editor.ApplyStandardLookAndFeel();
            editor.SetBounds(decimal.MaxValue, decimal.MinValue);
            editor.SetMode(LookMode.Spin);
            editor.LoadContext(null, null);
        }

        /// <summary>
        /// GetDisplayText(0) elsewhere reads the column added here. Focused and hide-selection rows
        /// share the selected-node style, so the focused metric stays highlighted after the tree
        /// loses keyboard focus.
        /// </summary>
        private void InitializeTreeList()
        {
            // Create a TreeListColumn object and specify its caption and visibility.
            TreeListColumn column1 = _metricsTreeList.Columns.Add();
            column1.Caption = MetricColumnName;
            column1.VisibleIndex = 0;

            var cvtAppearanceBase = SolletraWinConstants.TreeList.Node.Appearance;
            _metricsTreeList.Appearance.Row.Assign(cvtAppearanceBase);

            cvtAppearanceBase = SolletraWinConstants.TreeList.SelectedNode.Appearance;
            _metricsTreeList.Appearance.FocusedRow.Assign(cvtAppearanceBase);
            _metricsTreeList.Appearance.HideSelectionRow.Assign(cvtAppearanceBase);
        }

        #endregion

        #region Update Function

        /// <summary>
        /// Builds one root node per Group.GroupName and under it one child per distinct ShortText,
        /// or Text when ShortText is null. Example: two metrics in group G1 that share ShortText
        /// "A" yield a single child "A" whose Tag is only the first of them. Root nodes get no Tag,
        /// which the focus handler relies on to ignore them.
        /// </summary>
        private void SetMetricsTreeListItems()
        {
            try
            {
                // The unbound load is ended in finally, so the tree is not left in loading mode if
                // building throws.
                _metricsTreeList.BeginUnboundLoad();
                _metricsTreeList.Nodes.Clear();

                var metricsGroupedByGroupName =
                    ViewModel.Metrics.GroupBy(f => f.Group.GroupName);
                
                foreach (var groupedMetrics in metricsGroupedByGroupName)
                {
                    var groupNameTreeListNode =
                        _metricsTreeList.AppendNode(
                            new string[] { groupedMetrics.Key }, null);
                    
                    var metricsGroupedByShortName =
                        groupedMetrics.GroupBy(f =>
                            f.ShortText != null ? f.ShortText : f.Text);

                    foreach (var metrics in metricsGroupedByShortName)
                    {
                        _metricsTreeList.AppendNode(
                            new string[] { metrics.Key },
                            groupNameTreeListNode, metrics.First());
                    }
                }
            }
            finally
            {
                _metricsTreeList.EndUnboundLoad();
            }
        }

        /// <summary>
        /// Nodes holds only root nodes here; every group expands except the one whose text is
        /// exactly "Scan Metrics", and then the view scrolls back to the first row.
        /// </summary>
        private void ExpandMetricsTree()
        {
            _metricsTreeList.Nodes
                .Where(p => p.HasChildren &&
                            p.GetDisplayText(0) != "Scan Metrics"
                )
                .ToList()
                .ForEach(f => f.Expand());

            _metricsTreeList.TopVisibleNodeIndex = 0;
        }

        /// <summary>
        /// Matches on the same keys used to build the tree: the parent's text against the group
        /// name and the leaf's text against ShortText, falling back to Text. When no node matches,
        /// for example before the tree is built, focus is left unchanged.
        /// </summary>
        private void SetFocusedMetric()
        {
            var groupName = ViewModel.SelectedMetric.Group.GroupName;
            var metricName = ViewModel.SelectedMetric.ShortText != null ? ViewModel.SelectedMetric.ShortText : ViewModel.SelectedMetric.Text;
            var node = _metricsTreeList.GetNodeList()
                .Where(p => p.ParentNode != null &&
                            p.ParentNode.GetDisplayText(0) == groupName &&
                            p.GetDisplayText(0) == metricName
                )
                .FirstOrDefault();

            if (node != null)
                _metricsTreeList.SetFocusedNode(node);
        }

        /// <summary>
        /// Refills the items inside BeginUpdate/EndUpdate, with EndUpdate in finally so the list is
        /// not left locked on failure.
        /// </summary>
        private void SetCompoundListItems()
        {
            try
            {
                _selectCompoundComboBoxEdit.Properties.Items.BeginUpdate();
                _selectCompoundComboBoxEdit.Properties.Items.Clear();

                foreach (var compoundItem in ViewModel.CompoundGroups)
                {
                    _selectCompoundComboBoxEdit.Properties.Items.Add(compoundItem);
                }
            }
            finally
            {
                _selectCompoundComboBoxEdit.Properties.Items.EndUpdate();
            }

            // The Height check prevents division by zero. Bottom and Height are ints, so with
            // Bottom 400, combo bottom 225 and height 20, (175 / 20) is 8, plus 0.5 gives 8.5,
            // truncated to 8; with 12 groups DropDownRows becomes min(12, 8) = 8.
            if (_selectCompoundComboBoxEdit.Height > 0)
            {
                int rows = (int)((Bottom - _selectCompoundComboBoxEdit.Bottom) /
                                 _selectCompoundComboBoxEdit.Height + 0.5f);
                _selectCompoundComboBoxEdit.Properties.DropDownRows =
                    Math.Min(ViewModel.CompoundGroups.Count, rows);
            }
        }

        #endregion

        /// <summary>
        /// Header nodes have a null Tag and are skipped. Setting SelectedMetric also fires its
        /// trigger, which looks up and focuses this same node.
        /// </summary>
        private void FocusedNodeChangedEventHandler(object s, FocusedNodeChangedEventArgs e)
        {
            if (e == null || e.Node?.Tag == null)
                return;

            ViewModel.SelectedMetric = e.Node.Tag as ITimePlotMetric;

            // Restores each editor's cached state for the metric's Text; with no cache entry, top
            // and bottom get SetState(false, 0, false, 0, false, 0) and slope gets SetState(false,
            // 0, false, -1, false, 1).
            if (TopConstraintsMap.ContainsKey(ViewModel.SelectedMetric.Text))
            {
                _topBoundsMinMaxEditor.SetState(TopConstraintsMap[ViewModel.SelectedMetric.Text]);
            }
            else {
                _topBoundsMinMaxEditor.SetState(false, 0, false, 0, false, 0);
            }
            
            if (BottomConstraintsMap.ContainsKey(ViewModel.SelectedMetric.Text))
            {
                _bottomBoundsMinMaxEditor.SetState(BottomConstraintsMap[ViewModel.SelectedMetric.Text]);
            }
            else
            {
                _bottomBoundsMinMaxEditor.SetState(false, 0, false, 0, false, 0);
            }
            
            if (SlopeConstraintsMap.ContainsKey(ViewModel.SelectedMetric.Text))
            {
                _slopeBoundsMinMaxEditor.SetState(SlopeConstraintsMap[ViewModel.SelectedMetric.Text]);
            }
            else
            {
                _slopeBoundsMinMaxEditor.SetState(false, 0, false, -1, false, 1);
            }
        }

        #region Dispose

        /// <summary>
        /// components holds _mvvmContext, which InitializeComponent constructs with
        /// this.components, so disposing it here also disposes the context before the base control
        /// is released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._rootLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._slopeBoundsMinMaxEditor = new Solletra.IncuCyte.Win.Controls.FixedMinMaxEditor();
            this._bottomBoundsMinMaxEditor = new Solletra.IncuCyte.Win.Controls.FixedMinMaxEditor();
            this._topBoundsMinMaxEditor = new Solletra.IncuCyte.Win.Controls.FixedMinMaxEditor();
            this._selectCompoundComboBoxEdit = new Solletra.Win.Controls.SnComboBoxEdit();
            this._metricsTreeList = new DevExpress.XtraTreeList.TreeList();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._metricsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._selectCompoundLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._constraintsSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._bottomPlateauSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._slopeSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._topPlateauSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._topBoundsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._bottomBoundsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._slopeBoundsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).BeginInit();
            this._rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._selectCompoundComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._metricsTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._metricsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._selectCompoundLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._constraintsSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bottomPlateauSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._slopeSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._topPlateauSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._topBoundsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bottomBoundsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._slopeBoundsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // _rootLayoutControl
            // 
            this._rootLayoutControl.AllowCustomization = false;
            this._rootLayoutControl.Controls.Add(this._slopeBoundsMinMaxEditor);
            this._rootLayoutControl.Controls.Add(this._bottomBoundsMinMaxEditor);
            this._rootLayoutControl.Controls.Add(this._topBoundsMinMaxEditor);
            this._rootLayoutControl.Controls.Add(this._selectCompoundComboBoxEdit);
            this._rootLayoutControl.Controls.Add(this._metricsTreeList);
            this._rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rootLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControl.Name = "_rootLayoutControl";
            this._rootLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(843, 564, 450, 399);
            this._rootLayoutControl.Root = this._rootLayoutControlGroup;
            this._rootLayoutControl.Size = new System.Drawing.Size(500, 400);
            this._rootLayoutControl.TabIndex = 0;
            this._rootLayoutControl.Text = "snLayoutControl1";
            // 
            // _slopeBoundsMinMaxEditor
            // 
            this._slopeBoundsMinMaxEditor.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._slopeBoundsMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._slopeBoundsMinMaxEditor.Location = new System.Drawing.Point(17, 368);
            this._slopeBoundsMinMaxEditor.LowerValue = null;
            this._slopeBoundsMinMaxEditor.Name = "_slopeBoundsMinMaxEditor";
            this._slopeBoundsMinMaxEditor.Size = new System.Drawing.Size(433, 30);
            this._slopeBoundsMinMaxEditor.TabIndex = 8;
            this._slopeBoundsMinMaxEditor.UpperValue = null;
            // 
            // _bottomBoundsMinMaxEditor
            // 
            this._bottomBoundsMinMaxEditor.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._bottomBoundsMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._bottomBoundsMinMaxEditor.Location = new System.Drawing.Point(17, 317);
            this._bottomBoundsMinMaxEditor.LowerValue = null;
            this._bottomBoundsMinMaxEditor.Name = "_bottomBoundsMinMaxEditor";
            this._bottomBoundsMinMaxEditor.Size = new System.Drawing.Size(433, 30);
            this._bottomBoundsMinMaxEditor.TabIndex = 7;
            this._bottomBoundsMinMaxEditor.UpperValue = null;
            // 
            // _topBoundsMinMaxEditor
            // 
            this._topBoundsMinMaxEditor.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._topBoundsMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._topBoundsMinMaxEditor.Location = new System.Drawing.Point(17, 266);
            this._topBoundsMinMaxEditor.LowerValue = null;
            this._topBoundsMinMaxEditor.Name = "_topBoundsMinMaxEditor";
            this._topBoundsMinMaxEditor.Size = new System.Drawing.Size(433, 30);
            this._topBoundsMinMaxEditor.TabIndex = 6;
            this._topBoundsMinMaxEditor.UpperValue = null;
            // 
            // _selectCompoundComboBoxEdit
            // 
            this._selectCompoundComboBoxEdit.Location = new System.Drawing.Point(88, 205);
            this._selectCompoundComboBoxEdit.Name = "_selectCompoundComboBoxEdit";
            this._selectCompoundComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._selectCompoundComboBoxEdit.Size = new System.Drawing.Size(410, 20);
            this._selectCompoundComboBoxEdit.StyleController = this._rootLayoutControl;
            this._selectCompoundComboBoxEdit.TabIndex = 5;
            // 
            // _metricsTreeList
            // 
            this._metricsTreeList.Cursor = System.Windows.Forms.Cursors.Default;
            this._metricsTreeList.Location = new System.Drawing.Point(2, 2);
            this._metricsTreeList.Name = "_metricsTreeList";
            this._metricsTreeList.OptionsBehavior.Editable = false;
            this._metricsTreeList.OptionsCustomization.AllowBandMoving = false;
            this._metricsTreeList.OptionsCustomization.AllowBandResizing = false;
            this._metricsTreeList.OptionsCustomization.AllowColumnMoving = false;
            this._metricsTreeList.OptionsCustomization.AllowColumnResizing = false;
            this._metricsTreeList.OptionsCustomization.AllowQuickHideColumns = false;
            this._metricsTreeList.OptionsCustomization.ShowBandsInCustomizationForm = false;
            this._metricsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this._metricsTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this._metricsTreeList.OptionsView.ShowColumns = false;
            this._metricsTreeList.OptionsView.ShowHorzLines = false;
            this._metricsTreeList.OptionsView.ShowIndentAsRowStyle = true;
            this._metricsTreeList.OptionsView.ShowIndicator = false;
            this._metricsTreeList.OptionsView.ShowVertLines = false;
            this._metricsTreeList.Size = new System.Drawing.Size(496, 199);
            this._metricsTreeList.TabIndex = 4;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._metricsLayoutControlItem,
            this._selectCompoundLayoutControlItem,
            this._constraintsSimpleLabelItem,
            this._bottomPlateauSimpleLabelItem,
            this._slopeSimpleLabelItem,
            this._topPlateauSimpleLabelItem,
            this._topBoundsLayoutControlItem,
            this.emptySpaceItem1,
            this._bottomBoundsLayoutControlItem,
            this._slopeBoundsLayoutControlItem,
            this.emptySpaceItem2,
            this.emptySpaceItem3});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(500, 400);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _metricsLayoutControlItem
            // 
            this._metricsLayoutControlItem.Control = this._metricsTreeList;
            this._metricsLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._metricsLayoutControlItem.Name = "_metricsLayoutControlItem";
            this._metricsLayoutControlItem.Size = new System.Drawing.Size(500, 203);
            this._metricsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._metricsLayoutControlItem.TextVisible = false;
            // 
            // _selectCompoundLayoutControlItem
            // 
            this._selectCompoundLayoutControlItem.Control = this._selectCompoundComboBoxEdit;
            this._selectCompoundLayoutControlItem.Location = new System.Drawing.Point(0, 203);
            this._selectCompoundLayoutControlItem.Name = "_selectCompoundLayoutControlItem";
            this._selectCompoundLayoutControlItem.Size = new System.Drawing.Size(500, 24);
            this._selectCompoundLayoutControlItem.Text = "Select Compound";
            this._selectCompoundLayoutControlItem.TextSize = new System.Drawing.Size(83, 13);
            // 
            // _constraintsSimpleLabelItem
            // 
            this._constraintsSimpleLabelItem.AllowHotTrack = false;
            this._constraintsSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._constraintsSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
            this._constraintsSimpleLabelItem.Location = new System.Drawing.Point(0, 227);
            this._constraintsSimpleLabelItem.Name = "_constraintsSimpleLabelItem";
            this._constraintsSimpleLabelItem.Size = new System.Drawing.Size(500, 20);
            this._constraintsSimpleLabelItem.Text = "Constraints";
            this._constraintsSimpleLabelItem.TextSize = new System.Drawing.Size(83, 16);
            // 
            // _bottomPlateauSimpleLabelItem
            // 
            this._bottomPlateauSimpleLabelItem.AllowHotTrack = false;
            this._bottomPlateauSimpleLabelItem.Location = new System.Drawing.Point(0, 298);
            this._bottomPlateauSimpleLabelItem.Name = "_bottomPlateauSimpleLabelItem";
            this._bottomPlateauSimpleLabelItem.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this._bottomPlateauSimpleLabelItem.Size = new System.Drawing.Size(500, 17);
            this._bottomPlateauSimpleLabelItem.Text = "Bottom";
            this._bottomPlateauSimpleLabelItem.TextSize = new System.Drawing.Size(83, 13);
            // 
            // _slopeSimpleLabelItem
            // 
            this._slopeSimpleLabelItem.AllowHotTrack = false;
            this._slopeSimpleLabelItem.Location = new System.Drawing.Point(0, 349);
            this._slopeSimpleLabelItem.Name = "_slopeSimpleLabelItem";
            this._slopeSimpleLabelItem.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this._slopeSimpleLabelItem.Size = new System.Drawing.Size(500, 17);
            this._slopeSimpleLabelItem.Text = "Hill Slope";
            this._slopeSimpleLabelItem.TextSize = new System.Drawing.Size(83, 13);
            // 
            // _topPlateauSimpleLabelItem
            // 
            this._topPlateauSimpleLabelItem.AllowHotTrack = false;
            this._topPlateauSimpleLabelItem.Location = new System.Drawing.Point(0, 247);
            this._topPlateauSimpleLabelItem.Name = "_topPlateauSimpleLabelItem";
            this._topPlateauSimpleLabelItem.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this._topPlateauSimpleLabelItem.Size = new System.Drawing.Size(500, 17);
            this._topPlateauSimpleLabelItem.Text = "Top";
            this._topPlateauSimpleLabelItem.TextSize = new System.Drawing.Size(83, 13);
            // 
            // _topBoundsLayoutControlItem
            // 
            this._topBoundsLayoutControlItem.Control = this._topBoundsMinMaxEditor;
            this._topBoundsLayoutControlItem.Location = new System.Drawing.Point(0, 264);
            this._topBoundsLayoutControlItem.MaxSize = new System.Drawing.Size(452, 34);
            this._topBoundsLayoutControlItem.MinSize = new System.Drawing.Size(452, 34);
            this._topBoundsLayoutControlItem.Name = "_topBoundsLayoutControlItem";
            this._topBoundsLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(17, 2, 2, 2);
            this._topBoundsLayoutControlItem.Size = new System.Drawing.Size(452, 34);
            this._topBoundsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._topBoundsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._topBoundsLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(452, 264);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(48, 34);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _bottomBoundsLayoutControlItem
            // 
            this._bottomBoundsLayoutControlItem.Control = this._bottomBoundsMinMaxEditor;
            this._bottomBoundsLayoutControlItem.Location = new System.Drawing.Point(0, 315);
            this._bottomBoundsLayoutControlItem.MaxSize = new System.Drawing.Size(452, 34);
            this._bottomBoundsLayoutControlItem.MinSize = new System.Drawing.Size(452, 34);
            this._bottomBoundsLayoutControlItem.Name = "_bottomBoundsLayoutControlItem";
            this._bottomBoundsLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(17, 2, 2, 2);
            this._bottomBoundsLayoutControlItem.Size = new System.Drawing.Size(452, 34);
            this._bottomBoundsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._bottomBoundsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._bottomBoundsLayoutControlItem.TextVisible = false;
            // 
            // _slopeBoundsLayoutControlItem
            // 
            this._slopeBoundsLayoutControlItem.Control = this._slopeBoundsMinMaxEditor;
            this._slopeBoundsLayoutControlItem.Location = new System.Drawing.Point(0, 366);
            this._slopeBoundsLayoutControlItem.MaxSize = new System.Drawing.Size(452, 34);
            this._slopeBoundsLayoutControlItem.MinSize = new System.Drawing.Size(452, 34);
            this._slopeBoundsLayoutControlItem.Name = "_slopeBoundsLayoutControlItem";
            this._slopeBoundsLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(17, 2, 2, 2);
            this._slopeBoundsLayoutControlItem.Size = new System.Drawing.Size(452, 34);
            this._slopeBoundsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._slopeBoundsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._slopeBoundsLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(452, 315);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(48, 34);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(452, 366);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(48, 34);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.DoseResponseGraphSpecViewModel);
            // 
            // DoseResponseGraphSpecView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._rootLayoutControl);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DoseResponseGraphSpecView";
            this.Size = new System.Drawing.Size(500, 400);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).EndInit();
            this._rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._selectCompoundComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._metricsTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._metricsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._selectCompoundLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._constraintsSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bottomPlateauSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._slopeSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._topPlateauSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._topBoundsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bottomBoundsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._slopeBoundsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container that owns the non-control components created in InitializeComponent; it is
        /// disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Solletra.Win.Controls.SnLayoutControl _rootLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraTreeList.TreeList _metricsTreeList;
        private DevExpress.XtraLayout.LayoutControlItem _metricsLayoutControlItem;
        private Solletra.Win.Controls.SnComboBoxEdit _selectCompoundComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem _selectCompoundLayoutControlItem;
        private DevExpress.XtraLayout.SimpleLabelItem _constraintsSimpleLabelItem;
        private DevExpress.XtraLayout.SimpleLabelItem _topPlateauSimpleLabelItem;
        private DevExpress.XtraLayout.SimpleLabelItem _bottomPlateauSimpleLabelItem;
        private DevExpress.XtraLayout.SimpleLabelItem _slopeSimpleLabelItem;
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private Solletra.IncuCyte.Win.Controls.FixedMinMaxEditor _topBoundsMinMaxEditor;
        private DevExpress.XtraLayout.LayoutControlItem _topBoundsLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private Solletra.IncuCyte.Win.Controls.FixedMinMaxEditor _slopeBoundsMinMaxEditor;
        private Solletra.IncuCyte.Win.Controls.FixedMinMaxEditor _bottomBoundsMinMaxEditor;
        private DevExpress.XtraLayout.LayoutControlItem _bottomBoundsLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _slopeBoundsLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;

        #endregion
    }
}
