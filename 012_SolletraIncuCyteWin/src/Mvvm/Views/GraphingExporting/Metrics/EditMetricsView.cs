/*
 * Shows a list of user-defined metrics in a DevExpress tree list and ties it to
 * EditMetricsViewModel through an MVVMContext. The constructor styles the controls, wires the tree
 * events, gets the view model and registers this view as its IEditMetricsViewService. It then
 * binds the save group's visibility and the five buttons to view-model members. Every activation
 * rebuilds the tree from DisplayedMetrics, and the view model later calls the add, remove and
 * rename callbacks to patch it in place. Each node carries its ProcDefMetric in Tag; when the list
 * is empty, a placeholder node with a null Tag is shown instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using Solletra;
using Solletra.IncuCyte.Client.Mvvm.Services.GraphingExporting.Metrics;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.Metrics;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Mvvm.Services;
using Solletra.Win;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting.Metrics
{
    [ViewType("GraphingExporting.Metrics.EditMetrics")]
    public class EditMetricsView : EditMetricsViewBase, IEditMetricsViewService, IWindowView
    {
        /// <summary>
        /// Placeholder row text; OnCustomMetricAdded also recognises the placeholder by comparing a
        /// node's display text with this value, so both must stay identical.
        /// </summary>
        private const string EmptyCustomMetricText = "Click the + button above to add additional metrics and normalizations.";
        #region Constructor
        public EditMetricsView()
        {
            InitializeStyles();
            InitializeProperties();
            InitializeEventing();
            InitializeTooltips();
            ViewModel = _mvvmContext.GetViewModel<EditMetricsViewModel>();
            // Registering this instance lets the view model reach the explicit
            // IEditMetricsViewService methods further down.
            _mvvmContext.RegisterService(this);
            var fluentApi = _mvvmContext.OfType<EditMetricsViewModel>();
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
        }
        #endregion

        #region Instance Methods
        #region Protected

        /// <summary>
        ///  Releases the unmanaged resources used by the System.ComponentModel.Component
        ///  and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // _mvvmContext is created with this container, so disposing the container also
            // disposes the context.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Private

        private void InitializeStyles()
        {
            _layoutControl.ApplyStandardLookAndFeel();
            _createMetricSimpleButton.ApplyIconButtonLookAndFeel();
            _editMetricSimpleButton.ApplyIconButtonLookAndFeel();
            _deleteMetricSimpleButton.ApplyIconButtonLookAndFeel();
            _saveToDefSimpleButton.ApplyIconButtonLookAndFeel();
            _saveSimpleButton.ApplyStandardLookAndFeel(_saveLayoutControlItem, true);

            InitializeMetricsTree(_displayMetricsTreeList);
        }

        private void InitializeMetricsTree(TreeList metricsTree)
        {
            // The tree has a single unbound column, index 0, which is the one that
            // GetDisplayText(0) and SetValue(0, ...) below read and write.
            var colAttribute = metricsTree.Columns.Add();
            colAttribute.Caption = "Metric";
            colAttribute.VisibleIndex = 0;
            metricsTree.BorderStyle = BorderStyles.Simple;
            metricsTree.OptionsBehavior.Editable = false;
            metricsTree.OptionsCustomization.AllowBandMoving = false;
            metricsTree.OptionsCustomization.AllowBandResizing = false;
            metricsTree.OptionsCustomization.AllowColumnMoving = false;
            metricsTree.OptionsCustomization.AllowColumnResizing = false;
            metricsTree.OptionsCustomization.AllowQuickHideColumns = false;
            metricsTree.OptionsCustomization.ShowBandsInCustomizationForm = false;
            metricsTree.OptionsSelection.EnableAppearanceFocusedCell = false;
            metricsTree.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
            metricsTree.OptionsView.ShowColumns = false;
            metricsTree.OptionsView.ShowHorzLines = false;
            metricsTree.OptionsView.ShowIndentAsRowStyle = true;
            metricsTree.OptionsView.ShowIndicator = false;
            metricsTree.OptionsView.ShowVertLines = false;

            // HideSelectionRow gets the same look as FocusedRow so the selected metric still
            // appears selected after the tree loses keyboard focus.
            metricsTree.Appearance.Row.Assign(SolletraWinConstants.TreeList.Node.Appearance);
            metricsTree.Appearance.FocusedRow.Assign(SolletraWinConstants.TreeList.SelectedNode.Appearance);
            metricsTree.Appearance.HideSelectionRow.Assign(SolletraWinConstants.TreeList.SelectedNode.Appearance);
        }

        private void InitializeProperties()
        {
        }

        private void InitializeEventing()
        {
            _displayMetricsTreeList.BeforeFocusNode += OnBeforeFocusNode;
            _displayMetricsTreeList.FocusedNodeChanged += OnDisplayMetricNodeChanged;

            _displayMetricsTreeList.DoubleClick += OnDisplayMetricsTreeListDoubleClick;
        }

        private void InitializeTooltips()
        {
            _createMetricSimpleButton.SetSuperTip("Create Metric", icon: ToolTipIconType.Information);
            _editMetricSimpleButton.SetSuperTip("Edit Metric", icon: ToolTipIconType.Information);
            _deleteMetricSimpleButton.SetSuperTip("Delete Metric", icon: ToolTipIconType.Information);
            _saveToDefSimpleButton.SetSuperTip("Apply Metrics to Definition", icon: ToolTipIconType.Information);
            _saveSimpleButton.SetSuperTip("Save Changes and Close", icon: ToolTipIconType.Information);
        }

        /// <summary>
        /// Hit-tests the cursor position. A metric node opens the edit command, the placeholder
        /// (null Tag) opens the create command, and a click on empty space does nothing.
        /// </summary>
        private void OnDisplayMetricsTreeListDoubleClick(object sender, EventArgs e)
        {
            var mouseInfo = (sender as TreeList).CalcHitInfo((sender as TreeList).PointToClient(Control.MousePosition));
            if (mouseInfo.Node != null && mouseInfo.Node.Tag != null)
            {
                ViewModel.EditCustomMetric_Clicked();
            }
            else if (mouseInfo.Node != null && mouseInfo.Node.Tag == null)
            {
                ViewModel.CreateCustomMetric_Clicked();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // FindForm returns null when the control is not hosted in a form; in that case no
            // close confirmation is hooked.
            var form = FindForm();
            if (form != null)
            {
                form.FormClosing += Form_FormClosing;
            }
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels the close only if the view model asks for confirmation and ConfirmClose
            // returns false.
            if (!ViewModel.IgnoreUnsavedChangesOnClose)
            {
                if (!ViewModel.ConfirmClose())
                {
                    e.Cancel = true;
                }
            }
        }

        private void OnBeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            // Refuses focus to the placeholder node and to any node without a Tag, so the user can
            // never select it.
            if (e.Node?.Tag == null)
            {
                e.CanFocus = false;
            }
        }

        private void OnDisplayMetricNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Only leaf nodes update the selection. Every node here is appended at the root with
            // no children, so each one qualifies. A null e.Node compares false and is skipped.
            if (e.Node?.HasChildren == false)
            {
                ViewModel.SelectedDisplayMetric = e.Node.Tag as ProcDefMetric;
            }
        }

        /// <summary>
        /// Walks every node and matches Tag by reference, returning null for null arguments or when
        /// nothing matches. The return only ends the current callback, so the walk continues, and a
        /// later match would replace an earlier one.
        /// </summary>
        private TreeListNode GetTreeNode(TreeList metricTree, ProcDefMetric metric)
        {
            if (metric == null || metricTree == null)
            {
                return null;
            }

            TreeListNode metricNode = null;
            metricTree.NodesIterator.DoOperation(node =>
            {
                if (node.Tag == metric)
                {
                    metricNode = node;
                    return;
                }
            });
            return metricNode;
        }

        private void InitializeBindings(MVVMContextFluentAPI<EditMetricsViewModel> fluentApi)
        {
            // Shows or hides the whole OK button row, converting the boolean SaveButtonVisible
            // into a layout visibility.
            fluentApi.SetBinding(_saveLayoutControlGroup, group => group.Visibility, vm => vm.SaveButtonVisible, LayoutVisibilityConvertor.FromBoolean);
        }

        private void BindCommands(MVVMContextFluentAPI<EditMetricsViewModel> fluentApi)
        {
            // Each button runs its view-model method directly; whether a button is enabled depends
            // on how the command binding treats those methods.
            fluentApi.BindCommand(_createMetricSimpleButton, vm => vm.CreateCustomMetric_Clicked());
            fluentApi.BindCommand(_editMetricSimpleButton, vm => vm.EditCustomMetric_Clicked());
            fluentApi.BindCommand(_deleteMetricSimpleButton, vm => vm.DeleteCustomMetric_Clicked());
            fluentApi.BindCommand(_saveToDefSimpleButton, vm => vm.SaveMetricsToDef_Clicked());
            fluentApi.BindCommand(_saveSimpleButton, vm => vm.Save());
        }

        protected override void OnActivateView()
        {
            base.OnActivateView();
            // Rebuilding on every activation means metrics changed while the view was inactive
            // appear when it is shown again.
            PopulateMetricsList();
        }

        private void PopulateMetricsList()
        {
            // Bracketing the clear and appends with BeginUnboundLoad and EndUnboundLoad applies
            // them to the tree as one batch.
            _displayMetricsTreeList.BeginUnboundLoad();
            _displayMetricsTreeList.ClearNodes();

            if (ViewModel.DisplayedMetrics.Any())
            {
                foreach (ProcDefMetric metric in ViewModel.DisplayedMetrics)
                {
                    string name = ViewModel.GetMetricName(metric);
                    _displayMetricsTreeList.AppendNode(new[] { name }, null, metric);
                }
            }
            else
            {
                // Empty list: adds one placeholder row with a null Tag instead of leaving the tree
                // blank.
                _displayMetricsTreeList.AppendNode(new[] { EmptyCustomMetricText }, null, null);
            }

            // Focuses the first row so a metric starts out selected; if that row is the
            // placeholder, OnBeforeFocusNode refuses the focus.
            _displayMetricsTreeList.SetFocusedNode(_displayMetricsTreeList.Nodes.FirstNode);
            _displayMetricsTreeList.EndUnboundLoad();
        }

        /// <summary>
        ///  Updates the metric and/or normalization list names.
        /// </summary>
        void IEditMetricsViewService.OnMetricRenamed(string name)
        {
            // Relies on the renamed metric being the current SelectedDisplayMetric, and overwrites
            // column 0 of its node with the new name.
            GetTreeNode(_displayMetricsTreeList, ViewModel.SelectedDisplayMetric).SetValue(0, name);
        }

        /// <summary>
        ///  Adds the specified custom metric(and/or normalization) to the correct UI list.
        /// </summary>
        void IEditMetricsViewService.OnCustomMetricAdded(ProcDefMetric metric)
        {
            // The list counts as empty only when it holds exactly one node whose text is the
            // placeholder text; that node is removed before the first real metric is added.
            if(_displayMetricsTreeList.Nodes.Count == 1 && _displayMetricsTreeList.Nodes[0].GetDisplayText(0) == EmptyCustomMetricText)
            {
                _displayMetricsTreeList.Nodes[0].Remove();
            }

            string name = ViewModel.GetMetricName(metric);
            // Appends at root level with the metric in Tag, then focuses the new node so it also
            // becomes the view model's selection through OnDisplayMetricNodeChanged.
            TreeListNode node = _displayMetricsTreeList.AppendNode(new[] { name }, null, metric);
            _displayMetricsTreeList.SetFocusedNode(node);
        }

        /// <summary>
        ///  Removes the specified custom metric(and/or normalization) from the correct UI list.
        /// </summary>
        void IEditMetricsViewService.OnCustomMetricRemoved(ProcDefMetric metric)
        {
            // Locates the node by reference equality on Tag.
            TreeListNode node = _displayMetricsTreeList.FindNode(n => n.Tag == metric);
            // The next sibling is preferred, then the previous one. This is read before Remove
            // detaches the node. With A, B, C: removing B focuses C, removing C focuses B, and
            // removing the only node leaves null.
            TreeListNode futureFocusNode = node.NextNode ?? node.PrevNode;
            node.Remove();

            if (futureFocusNode != null)
            {
                _displayMetricsTreeList.SetFocusedNode(futureFocusNode);
            }
            else
            {
                // The last metric is gone, so the placeholder returns. Because OnBeforeFocusNode
                // refuses it focus, the focus event never runs, and the selection is cleared
                // explicitly on the next line.
                node = _displayMetricsTreeList.AppendNode(new[] { EmptyCustomMetricText }, null, null);
                _displayMetricsTreeList.SetFocusedNode(node);
                ViewModel.SelectedDisplayMetric = null;
            }
        }

        #region IWindowView Implementation

        /// <summary>
        ///  Minimum size the view should be resized to
        /// </summary>
        Size IWindowView.MinimumViewSize { get; }

        /// <summary>
        ///  Whether or not the window can be resized.
        /// </summary>
        bool IWindowView.AllowResizing => true;

        /// <summary>
        ///  Whether or not the window can be minimized.
        /// </summary>
        bool IWindowView.AllowMinimize => true;

        /// <summary>
        ///  Whether or not the window can be maximized.
        /// </summary>
        bool IWindowView.AllowMaximize => true;

        /// <summary>
        ///  Whether or not the window appears in the taskbar.
        /// </summary>
        bool IWindowView.ShowInTaskbar => true;

        #endregion

        #endregion
        #endregion

        #region Instance Fields

        private IContainer components;
        private MVVMContext _mvvmContext;
        private SnLayoutControl _layoutControl;
        private TreeList _displayMetricsTreeList;
        private SnSimpleButton _saveSimpleButton;
        private LayoutControlGroup _rootLayoutControlGroup;
        private LayoutControlItem _displayMetricsLayoutControlItem;
        private SimpleLabelItem _displayMetricsSimpleLabelItem;
        private LayoutControlGroup _saveLayoutControlGroup;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem _saveLayoutControlItem;
        private SimpleButton _createMetricSimpleButton;
        private LayoutControlItem _createMetricLayoutControlItem;
        private SimpleButton _editMetricSimpleButton;
        private LayoutControlItem _editMetricLayoutControlItem;
        private SimpleButton _deleteMetricSimpleButton;
        private LayoutControlItem _deleteMetricLayoutControlItem;
        private SimpleButton _saveToDefSimpleButton;
        private LayoutControlItem _saveMetricLayoutControlItem;

        #endregion

        #region Instance Methods
        #region Protected

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._saveToDefSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._deleteMetricSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._editMetricSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._createMetricSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._displayMetricsTreeList = new DevExpress.XtraTreeList.TreeList();
            this._saveSimpleButton = new Solletra.Win.Controls.SnSimpleButton();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._displayMetricsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._displayMetricsSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._saveLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._saveLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._createMetricLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._editMetricLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._deleteMetricLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._saveMetricLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._displayMetricsTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._displayMetricsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._displayMetricsSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._saveLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._saveLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._createMetricLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._editMetricLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._deleteMetricLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._saveMetricLayoutControlItem)).BeginInit();
            base.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(EditMetricsViewModel);
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._saveToDefSimpleButton);
            this._layoutControl.Controls.Add(this._deleteMetricSimpleButton);
            this._layoutControl.Controls.Add(this._editMetricSimpleButton);
            this._layoutControl.Controls.Add(this._createMetricSimpleButton);
            this._layoutControl.Controls.Add(this._displayMetricsTreeList);
            this._layoutControl.Controls.Add(this._saveSimpleButton);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2756, 89, 450, 400);
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(500, 400);
            this._layoutControl.TabIndex = 0;
            this._layoutControl.Text = "snLayoutControl1";
            // 
            // _saveToDefSimpleButton
            // 
            this._saveToDefSimpleButton.AutoWidthInLayoutControl = true;
            this._saveToDefSimpleButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.SaveAs_24x24;
            this._saveToDefSimpleButton.Location = new System.Drawing.Point(456, 12);
            this._saveToDefSimpleButton.Name = "_saveToDefSimpleButton";
            this._saveToDefSimpleButton.Size = new System.Drawing.Size(32, 30);
            this._saveToDefSimpleButton.StyleController = this._layoutControl;
            this._saveToDefSimpleButton.TabIndex = 39;
            // 
            // _deleteMetricSimpleButton
            // 
            this._deleteMetricSimpleButton.AutoWidthInLayoutControl = true;
            this._deleteMetricSimpleButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.trash_red_24x24;
            this._deleteMetricSimpleButton.Location = new System.Drawing.Point(420, 12);
            this._deleteMetricSimpleButton.Name = "_deleteMetricSimpleButton";
            this._deleteMetricSimpleButton.Size = new System.Drawing.Size(32, 30);
            this._deleteMetricSimpleButton.StyleController = this._layoutControl;
            this._deleteMetricSimpleButton.TabIndex = 38;
            // 
            // _editMetricSimpleButton
            // 
            this._editMetricSimpleButton.AllowFocus = false;
            this._editMetricSimpleButton.AutoWidthInLayoutControl = true;
            this._editMetricSimpleButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.edit_24x24;
            this._editMetricSimpleButton.Location = new System.Drawing.Point(384, 12);
            this._editMetricSimpleButton.Name = "_editMetricSimpleButton";
            this._editMetricSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._editMetricSimpleButton.Size = new System.Drawing.Size(32, 30);
            this._editMetricSimpleButton.StyleController = this._layoutControl;
            this._editMetricSimpleButton.TabIndex = 37;
            // 
            // _createMetricSimpleButton
            // 
            this._createMetricSimpleButton.AutoWidthInLayoutControl = true;
            this._createMetricSimpleButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.add_24x24;
            this._createMetricSimpleButton.Location = new System.Drawing.Point(348, 12);
            this._createMetricSimpleButton.Name = "_createMetricSimpleButton";
            this._createMetricSimpleButton.Size = new System.Drawing.Size(32, 30);
            this._createMetricSimpleButton.StyleController = this._layoutControl;
            this._createMetricSimpleButton.TabIndex = 36;
            // 
            // _displayMetricsTreeList
            // 
            this._displayMetricsTreeList.Location = new System.Drawing.Point(12, 46);
            this._displayMetricsTreeList.Name = "_displayMetricsTreeList";
            this._displayMetricsTreeList.Size = new System.Drawing.Size(476, 316);
            this._displayMetricsTreeList.TabIndex = 7;
            // 
            // _saveSimpleButton
            // 
            this._saveSimpleButton.AutoWidthInLayoutControl = true;
            this._saveSimpleButton.Location = new System.Drawing.Point(467, 366);
            this._saveSimpleButton.Name = "_saveSimpleButton";
            this._saveSimpleButton.Size = new System.Drawing.Size(21, 22);
            this._saveSimpleButton.StyleController = this._layoutControl;
            this._saveSimpleButton.TabIndex = 6;
            this._saveSimpleButton.Text = "&OK";
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._displayMetricsLayoutControlItem,
            this._displayMetricsSimpleLabelItem,
            this._saveLayoutControlGroup,
            this._createMetricLayoutControlItem,
            this._editMetricLayoutControlItem,
            this._deleteMetricLayoutControlItem,
            this._saveMetricLayoutControlItem});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(500, 400);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _displayMetricsLayoutControlItem
            // 
            this._displayMetricsLayoutControlItem.Control = this._displayMetricsTreeList;
            this._displayMetricsLayoutControlItem.Location = new System.Drawing.Point(0, 34);
            this._displayMetricsLayoutControlItem.Name = "_displayMetricsLayoutControlItem";
            this._displayMetricsLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 2;
            this._displayMetricsLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._displayMetricsLayoutControlItem.Size = new System.Drawing.Size(480, 320);
            this._displayMetricsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._displayMetricsLayoutControlItem.TextVisible = false;
            // 
            // _displayMetricsSimpleLabelItem
            // 
            this._displayMetricsSimpleLabelItem.AllowHotTrack = false;
            this._displayMetricsSimpleLabelItem.CustomizationFormText = "User Defined Metrics";
            this._displayMetricsSimpleLabelItem.Location = new System.Drawing.Point(0, 0);
            this._displayMetricsSimpleLabelItem.Name = "_displayMetricsSimpleLabelItem";
            this._displayMetricsSimpleLabelItem.Size = new System.Drawing.Size(336, 34);
            this._displayMetricsSimpleLabelItem.Text = "User Defined Metrics";
            this._displayMetricsSimpleLabelItem.TextSize = new System.Drawing.Size(99, 13);
            // 
            // _saveLayoutControlGroup
            // 
            this._saveLayoutControlGroup.GroupBordersVisible = false;
            this._saveLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._saveLayoutControlItem,
            this.emptySpaceItem1});
            this._saveLayoutControlGroup.Location = new System.Drawing.Point(0, 354);
            this._saveLayoutControlGroup.Name = "_saveLayoutControlGroup";
            this._saveLayoutControlGroup.OptionsTableLayoutItem.ColumnSpan = 2;
            this._saveLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 2;
            this._saveLayoutControlGroup.Size = new System.Drawing.Size(480, 26);
            // 
            // _saveLayoutControlItem
            // 
            this._saveLayoutControlItem.Control = this._saveSimpleButton;
            this._saveLayoutControlItem.Location = new System.Drawing.Point(455, 0);
            this._saveLayoutControlItem.Name = "_saveLayoutControlItem";
            this._saveLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 2;
            this._saveLayoutControlItem.OptionsTableLayoutItem.RowIndex = 4;
            this._saveLayoutControlItem.Size = new System.Drawing.Size(25, 26);
            this._saveLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._saveLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(455, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _createMetricLayoutControlItem
            // 
            this._createMetricLayoutControlItem.Control = this._createMetricSimpleButton;
            this._createMetricLayoutControlItem.Location = new System.Drawing.Point(336, 0);
            this._createMetricLayoutControlItem.Name = "_createMetricLayoutControlItem";
            this._createMetricLayoutControlItem.Size = new System.Drawing.Size(36, 34);
            this._createMetricLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._createMetricLayoutControlItem.TextVisible = false;
            // 
            // _editMetricLayoutControlItem
            // 
            this._editMetricLayoutControlItem.Control = this._editMetricSimpleButton;
            this._editMetricLayoutControlItem.Location = new System.Drawing.Point(372, 0);
            this._editMetricLayoutControlItem.Name = "_editMetricLayoutControlItem";
            this._editMetricLayoutControlItem.Size = new System.Drawing.Size(36, 34);
            this._editMetricLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._editMetricLayoutControlItem.TextVisible = false;
            // 
            // _deleteMetricLayoutControlItem
            // 
            this._deleteMetricLayoutControlItem.Control = this._deleteMetricSimpleButton;
            this._deleteMetricLayoutControlItem.Location = new System.Drawing.Point(408, 0);
            this._deleteMetricLayoutControlItem.Name = "_deleteMetricLayoutControlItem";
            this._deleteMetricLayoutControlItem.Size = new System.Drawing.Size(36, 34);
            this._deleteMetricLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._deleteMetricLayoutControlItem.TextVisible = false;
            // 
            // _saveMetricLayoutControlItem
            // 
            this._saveMetricLayoutControlItem.Control = this._saveToDefSimpleButton;
            this._saveMetricLayoutControlItem.Location = new System.Drawing.Point(444, 0);
            this._saveMetricLayoutControlItem.Name = "_saveMetricLayoutControlItem";
            this._saveMetricLayoutControlItem.Size = new System.Drawing.Size(36, 34);
            this._saveMetricLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._saveMetricLayoutControlItem.TextVisible = false;
            // 
            // EditMetricsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._layoutControl);
            this.Name = "EditMetricsView";
            this.Size = new System.Drawing.Size(500, 400);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._displayMetricsTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._displayMetricsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._displayMetricsSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._saveLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._saveLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._createMetricLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._editMetricLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._deleteMetricLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._saveMetricLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
