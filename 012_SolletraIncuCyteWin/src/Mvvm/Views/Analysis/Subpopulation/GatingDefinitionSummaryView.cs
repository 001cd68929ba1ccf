/*
 * Shows a gating definition summary as a read-only grid of name and value rows grouped under
 * category headings, filled from the view model's SummaryItems. The category headings behave like
 * links. Hovering over one records its handle in _activeGroupRowHandle, repaints the affected
 * headings so the custom draw handler can recolor the hovered one, and shows a hand cursor.
 * Clicking a heading asks the view model to go to that category when CanGoToCategory allows it.
 * Categories cannot be collapsed, and each new data source refits the column widths and scrolls
 * back to the top.
 */
#region Using Directives

using System.Drawing;
using System.Linq;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Utils;
using Solletra.IncuCyte.Client.Models.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;
using Solletra.Win;

#endregion

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    [ViewType("Analysis.Subpopulation.GatingDefinitionSummary")]
    public class GatingDefinitionSummaryView : GatingDefinitionSummaryViewBase
    {
        #region Constructors

        /// <summary>
        /// InitializeEventing attaches handlers to _summaryGridControl and _summaryGridView, and
        /// the view model comes from _mvvmContext, so the controls from InitializeComponent must
        /// already exist when this body runs.
        /// </summary>
        public GatingDefinitionSummaryView()
        {
            InitializeStyles();
            InitializeProperties();
            InitializeEventing();

            ViewModel = _mvvmContext.GetViewModel<GatingDefinitionSummaryViewModel>();

            _mvvmContext.RegisterService(this);

            var fluentApi = _mvvmContext.OfType<GatingDefinitionSummaryViewModel>();
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// _mvvmContext is created inside components, so disposing the container also releases the
        /// context before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null ))
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region Initialization

        /// <summary>
        /// GroupCount 1 groups rows by the first sorted column, which is the category.
        /// FieldNameSortGroup makes the headings follow CategoryID order while showing
        /// CategoryName, and GroupFormat "{1} " prints only the group value. Sorting, filtering,
        /// moving and resizing are off, so only ResizeColumnWidths sets widths.
        /// </summary>
        protected override void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _rootLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            _rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(components);
            _summaryGridControl = new DevExpress.XtraGrid.GridControl();
            _summaryGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            _summaryLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _categoryGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            _nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            _valueGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)( _rootLayoutControl )).BeginInit();
            _rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)( _rootLayoutControlGroup )).BeginInit();
            ((System.ComponentModel.ISupportInitialize)( _mvvmContext )).BeginInit();
            ((System.ComponentModel.ISupportInitialize)( _summaryGridControl )).BeginInit();
            ((System.ComponentModel.ISupportInitialize)( _summaryGridView )).BeginInit();
            ((System.ComponentModel.ISupportInitialize)( _summaryLayoutControlItem )).BeginInit();
            SuspendLayout();
            // 
            // _rootLayoutControl
            // 
            _rootLayoutControl.Controls.Add( _summaryGridControl );
            _rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            _rootLayoutControl.Location = new System.Drawing.Point( 0, 0 );
            _rootLayoutControl.Name = "_rootLayoutControl";
            _rootLayoutControl.Root = _rootLayoutControlGroup;
            _rootLayoutControl.Size = new System.Drawing.Size( 640, 480 );
            _rootLayoutControl.TabIndex = 0;
            _rootLayoutControl.Text = "snLayoutControl1";
            // 
            // _rootLayoutControlGroup
            // 
            _rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            _rootLayoutControlGroup.GroupBordersVisible = false;
            _rootLayoutControlGroup.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
            _summaryLayoutControlItem} );
            _rootLayoutControlGroup.Location = new System.Drawing.Point( 0, 0 );
            _rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            _rootLayoutControlGroup.Size = new System.Drawing.Size( 640, 480 );
            _rootLayoutControlGroup.TextVisible = false;
            // 
            // _mvvmContext
            // 
            _mvvmContext.ContainerControl = this;
            _mvvmContext.ViewModelType = typeof( GatingDefinitionSummaryViewModel );
            // 
            // _summaryGridControl
            // 
            _summaryGridControl.Location = new System.Drawing.Point( 12, 12 );
            _summaryGridControl.MainView = _summaryGridView;
            _summaryGridControl.Name = "_summaryGridControl";
            _summaryGridControl.Size = new System.Drawing.Size( 616, 456 );
            _summaryGridControl.TabIndex = 4;
            _summaryGridControl.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
            _summaryGridView} );
            // 
            // _summaryGridView
            // 
            _summaryGridView.Appearance.GroupRow.BackColor = System.Drawing.Color.White;
            _summaryGridView.Appearance.GroupRow.BorderColor = System.Drawing.Color.White;
            _summaryGridView.Appearance.GroupRow.Font = new System.Drawing.Font( "Arial", 12F, System.Drawing.FontStyle.Bold );
            _summaryGridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.FromArgb( ( (int) ( ( (byte) ( 51 ) ) ) ), ( (int) ( ( (byte) ( 51 ) ) ) ), ( (int) ( ( (byte) ( 51 ) ) ) ) );
            _summaryGridView.Appearance.GroupRow.Options.UseBackColor = true;
            _summaryGridView.Appearance.GroupRow.Options.UseBorderColor = true;
            _summaryGridView.Appearance.GroupRow.Options.UseFont = true;
            _summaryGridView.Appearance.GroupRow.Options.UseForeColor = true;
            _summaryGridView.Appearance.Row.Font = new System.Drawing.Font( "Arial", 12F );
            _summaryGridView.Appearance.Row.ForeColor = System.Drawing.Color.FromArgb( ( (int) ( ( (byte) ( 51 ) ) ) ), ( (int) ( ( (byte) ( 51 ) ) ) ), ( (int) ( ( (byte) ( 51 ) ) ) ) );
            _summaryGridView.Appearance.Row.Options.UseFont = true;
            _summaryGridView.Appearance.Row.Options.UseForeColor = true;
            _summaryGridView.Appearance.Row.Options.UseTextOptions = true;
            _summaryGridView.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            _summaryGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            _summaryGridView.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
            _categoryGridColumn,
            _nameGridColumn,
            _valueGridColumn} );
            _summaryGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            _summaryGridView.GridControl = _summaryGridControl;
            _summaryGridView.GroupCount = 1;
            _summaryGridView.GroupFormat = "{1} ";
            _summaryGridView.Name = "_summaryGridView";
            _summaryGridView.OptionsBehavior.AutoExpandAllGroups = true;
            _summaryGridView.OptionsBehavior.Editable = false;
            _summaryGridView.OptionsCustomization.AllowColumnMoving = false;
            _summaryGridView.OptionsCustomization.AllowColumnResizing = false;
            _summaryGridView.OptionsCustomization.AllowFilter = false;
            _summaryGridView.OptionsCustomization.AllowSort = false;
            _summaryGridView.OptionsFilter.AllowFilterEditor = false;
            _summaryGridView.OptionsFind.AllowFindPanel = false;
            _summaryGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            _summaryGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            _summaryGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            _summaryGridView.OptionsView.ColumnAutoWidth = false;
            _summaryGridView.OptionsView.ShowColumnHeaders = false;
            _summaryGridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            _summaryGridView.OptionsView.ShowGroupPanel = false;
            _summaryGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            _summaryGridView.OptionsView.ShowIndicator = false;
            _summaryGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            _summaryGridView.SortInfo.AddRange( new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(_categoryGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)} );
            // 
            // _summaryLayoutControlItem
            // 
            _summaryLayoutControlItem.Control = _summaryGridControl;
            _summaryLayoutControlItem.Location = new System.Drawing.Point( 0, 0 );
            _summaryLayoutControlItem.Name = "_summaryLayoutControlItem";
            _summaryLayoutControlItem.Size = new System.Drawing.Size( 620, 460 );
            _summaryLayoutControlItem.TextSize = new System.Drawing.Size( 0, 0 );
            _summaryLayoutControlItem.TextVisible = false;
            // 
            // _categoryGridColumn
            // 
            _categoryGridColumn.FieldName = "CategoryName";
            _categoryGridColumn.FieldNameSortGroup = "CategoryID";
            _categoryGridColumn.Name = "_categoryGridColumn";
            _categoryGridColumn.Visible = true;
            _categoryGridColumn.VisibleIndex = 0;
            // 
            // _nameGridColumn
            // 
            _nameGridColumn.Caption = "Name";
            _nameGridColumn.FieldName = "Name";
            _nameGridColumn.Name = "_nameGridColumn";
            _nameGridColumn.Visible = true;
            _nameGridColumn.VisibleIndex = 1;
            // 
            // _valueGridColumn
            // 
            _valueGridColumn.Caption = "Value";
            _valueGridColumn.FieldName = "Value";
            _valueGridColumn.Name = "_valueGridColumn";
            _valueGridColumn.Visible = true;
            _valueGridColumn.VisibleIndex = 2;
            // 
            // GatingDefinitionSummaryView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add( _rootLayoutControl );
            Name = "GatingDefinitionSummaryView";
            Size = new System.Drawing.Size( 640, 480 );
            ((System.ComponentModel.ISupportInitialize)( _rootLayoutControl )).EndInit();
            _rootLayoutControl.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)( _rootLayoutControlGroup )).EndInit();
            ((System.ComponentModel.ISupportInitialize)( _mvvmContext )).EndInit();
            ((System.ComponentModel.ISupportInitialize)( _summaryGridControl )).EndInit();
            ((System.ComponentModel.ISupportInitialize)( _summaryGridView )).EndInit();
            ((System.ComponentModel.ISupportInitialize)( _summaryLayoutControlItem )).EndInit();
            ResumeLayout( false );
        }

        private void InitializeStyles()
        {
            // Nothing to do
        }

        private void InitializeProperties()
        {
            // Nothing to do
        }

        private void InitializeEventing ()
        {
            // Every new SummaryItems value replaces the data source, so widths are recomputed for
            // the new text.
            _summaryGridControl.DataSourceChanged += ( s, e ) =>
            {
                ResizeColumnWidths();
            };

            // Together with AutoExpandAllGroups and the hidden expand buttons, cancelling here
            // keeps every category expanded.
            _summaryGridView.GroupRowCollapsing += ( s, e ) =>
            {
                e.Allow = false;
            };

            // The last data row of a category gets 20 extra pixels when the next visible row is a
            // heading, leaving a gap before that heading. A row of height h becomes h + 20. The
            // final row, which has no next row, keeps its height.
            _summaryGridView.CalcRowHeight += ( s, e ) =>
            {
                if( !_summaryGridView.IsGroupRow( e.RowHandle ) )
                {
                    var visibleIndex = _summaryGridView.GetVisibleIndex( e.RowHandle );
                    var nextVisibleIndex = _summaryGridView.GetNextVisibleRow( visibleIndex );

                    if( nextVisibleIndex != int.MinValue )
                    {
                        var nextRowHandle = _summaryGridView.GetVisibleRowHandle( nextVisibleIndex );

                        if( _summaryGridView.IsGroupRow( nextRowHandle ) )
                            e.RowHeight += 20;
                    }
                }
            };

            _summaryGridView.MouseMove += ( s, e ) =>
            {
                var hitInfo = _summaryGridView.CalcHitInfo( e.Location );

                if( hitInfo.InGroupRow )
                {
                    // Work happens only when the hovered heading changes, not on every mouse move
                    // within it.
                    if( _activeGroupRowHandle != hitInfo.RowHandle )
                    {
                        var oldActiveRowHandle = _activeGroupRowHandle;
                        _activeGroupRowHandle = hitInfo.RowHandle;

                        // Refreshing both rows repaints the old heading in its normal color and
                        // redraws the new one through CustomDrawGroupRow.
                        _summaryGridView.RefreshRow( oldActiveRowHandle );
                        _summaryGridView.RefreshRow( _activeGroupRowHandle );

                        var summaryItem = (WizardSummaryItem)_summaryGridView.GetRow( hitInfo.RowHandle );

                        // The hand cursor appears only for categories the view model reports as
                        // reachable.
                        if( ViewModel.CanGoToCategory( summaryItem.Category ) )
                            _summaryGridControl.Cursor = System.Windows.Forms.Cursors.Hand;
                    }
                }
                else if( _activeGroupRowHandle != int.MinValue )
                {
                    // The pointer has left all headings, so the hover state is cleared, the
                    // heading is repainted and the cursor is restored.
                    var oldActiveRowHandle = _activeGroupRowHandle;
                    _activeGroupRowHandle = int.MinValue;

                    _summaryGridView.RefreshRow( oldActiveRowHandle );

                    _summaryGridControl.Cursor = System.Windows.Forms.Cursors.Default;
                }
            };

            _summaryGridView.CustomDrawGroupRow += ( s, e ) =>
            {
                // Only the hovered heading of a reachable category takes ActiveColor. The other
                // headings keep the GroupRow appearance from InitializeComponent.
                if( _activeGroupRowHandle == e.RowHandle )
                {
                    var summaryItem = (WizardSummaryItem)_summaryGridView.GetRow( e.RowHandle );

                    if( ViewModel.CanGoToCategory( summaryItem.Category ) )
                        e.Appearance.ForeColor = SolletraWinConstants.ActiveColor;
                }
            };

            _summaryGridView.RowClick += ( s, e ) =>
            {
                // Clicks on data rows do nothing. A heading navigates under the same
                // CanGoToCategory check used for hovering.
                if( _summaryGridView.IsGroupRow( e.RowHandle ) )
                {
                    var summaryItem = (WizardSummaryItem)_summaryGridView.GetRow( e.RowHandle );

                    if( ViewModel.CanGoToCategory( summaryItem.Category ) )
                        ViewModel.GoToCategory( summaryItem.Category );
                }
            };
        }

        private void InitializeBindings (MVVMContextFluentAPI<GatingDefinitionSummaryViewModel> fluentApi)
        {
            // The event handlers cast grid rows to WizardSummaryItem, so SummaryItems is expected
            // to hold that type.
            fluentApi.SetBinding( _summaryGridControl, f => f.DataSource, vm => vm.SummaryItems );
        }

        private void BindCommands (
            MVVMContextFluentAPI<GatingDefinitionSummaryViewModel> fluentApi )
        {
            /* Nothing to do */
        }

        private void ResizeColumnWidths ()
        {
            // The category column is grouped and not shown as a column, so only name and value
            // share the grid width. For example, with the grid at 616 and a name best width of
            // 120, name becomes 160 and value becomes 616 − 160 − 10 = 446.
            _categoryGridColumn.Width = _categoryGridColumn.GetBestWidth();
            _nameGridColumn.Width = _nameGridColumn.GetBestWidth() + 40;
            _valueGridColumn.Width = _summaryGridControl.Width - _nameGridColumn.Width - 10;
            // New data starts scrolled to the first row.
            _summaryGridView.TopRowIndex = 0;
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Handle of the hovered category heading. It is set to int.MinValue once the pointer
        /// leaves the headings.
        /// </summary>
        private int _activeGroupRowHandle;

        private System.ComponentModel.IContainer components;
        private Solletra.Win.Controls.SnLayoutControl _rootLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private DevExpress.XtraGrid.GridControl _summaryGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _summaryGridView;
        private DevExpress.XtraLayout.LayoutControlItem _summaryLayoutControlItem;
        private DevExpress.XtraGrid.Columns.GridColumn _categoryGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _nameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _valueGridColumn;

        #endregion
    }
}
